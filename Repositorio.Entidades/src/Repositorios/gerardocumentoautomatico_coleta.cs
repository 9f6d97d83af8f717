/*
 * Maps manutencao.gerardocumentoautomatico_coleta, keyed by eight columns, all supplied by the
 * application. The key is sequencia followed by seven values: grupo, empresa, filial, unidade,
 * diferenciadornumero, serie and numero. One sequencia can therefore hold several rows, one per
 * distinct seven-part identity, each with its own gerarconhecimento and gerarnotafiscalservico
 * ints.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("gerardocumentoautomatico_coleta", Schema = "manutencao")]
    public class gerardocumentoautomatico_coleta
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia
        { get; set; }


        /// <summary>
        /// Key parts 1 to 7 repeat, as non-nullable ints, columns that are nullable in
        /// gerardocumentoautomatico, so each part must hold a number here.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo
        { get; set; }


        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa
        { get; set; }


        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial
        { get; set; }


        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade
        { get; set; }


        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadornumero
        { get; set; }


        [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int serie
        { get; set; }


        [Key, Column(Order = 7), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int numero
        { get; set; }


        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc
        { get; set; }


        [Required(ErrorMessage = "O campo gerarconhecimento não foi definido.")]
        public int gerarconhecimento
        { get; set; }


        [Required(ErrorMessage = "O campo gerarnotafiscalservico não foi definido.")]
        public int gerarnotafiscalservico
        { get; set; }
    }
}
