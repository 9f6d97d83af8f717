/*
 * Maps manutencao.gerarcoletaautomatico, one row per application-assigned long id. Each row links
 * a chaveacesso of up to 44 characters and a user to a situacao, a return message and an
 * acaoexecutada code. It carries two sets of nullable location fields, one plain and one suffixed
 * coleta, and both stay null until assigned. dtprocessado is likewise null until set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("gerarcoletaautomatico", Schema = "manutencao")]
    public class gerarcoletaautomatico
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id
        { get; set; }


        public int? grupo
        { get; set; }


        public int? empresa
        { get; set; }


        public int? filial
        { get; set; }


        public int? unidade
        { get; set; }


        /// <summary>
        /// Required rejects null and empty strings, and StringLength rejects anything over 44
        /// characters. An exact length is not enforced, so a 43-character key passes.
        /// </summary>
        [Required(ErrorMessage = "O campo chaveacesso não foi definido."), StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso
        { get; set; }


        [Required(ErrorMessage = "O campo codigousuario não foi definido.")]
        public int codigousuario
        { get; set; }


        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao
        { get; set; }


        [Required(ErrorMessage = "O campo mensagemretorno não foi definido.")]
        public string mensagemretorno
        { get; set; }


        [Required(ErrorMessage = "O campo acaoexecutada não foi definido.")]
        public int acaoexecutada
        { get; set; }


        public int? grupocoleta
        { get; set; }


        public int? empresacoleta
        { get; set; }


        public int? filialcoleta
        { get; set; }


        public int? unidadecoleta
        { get; set; }


        public int? diferenciadornumerocoleta
        { get; set; }


        public int? seriecoleta
        { get; set; }


        public int? numerocoleta
        { get; set; }


        /// <summary>
        /// Non-nullable DateTime, so if it is never assigned it is saved as DateTime.MinValue.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc
        { get; set; }


        public DateTime? dtprocessado
        { get; set; }
    }
}
