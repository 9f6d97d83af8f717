/*
 * Maps public.veiculo, one row per placa, which the application assigns and validation limits to 7
 * characters. Every other column is optional.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table veiculo in the database.
    ///</summary>
    [Table("veiculo", Schema = "public")]
    public class veiculo
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string placa { get; set; }

        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string tipoveiculo { get; set; }

        /// <summary>
        /// placacavalo shares the 7-character limit of placa. It is a plain string, with no key or
        /// relation declared to another veiculo row.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string placacavalo { get; set; }

        /// <summary>
        /// empresalocado, filiallocado and unidadelocado are separate nullable integers, so any of
        /// them may be set on its own.
        /// </summary>
        public Nullable<int> empresalocado { get; set; }

        public Nullable<int> filiallocado { get; set; }

        public Nullable<int> unidadelocado { get; set; }

        public Nullable<int> tipofrota { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string proprietario { get; set; }

        public Nullable<int> filial { get; set; }

        public Nullable<int> centrocusto { get; set; }

        /// <summary>
        /// mediaconsumofabrica is a nullable decimal and hodometro a nullable int; neither is
        /// checked against a range here.
        /// </summary>
        public Nullable<decimal> mediaconsumofabrica { get; set; }

        public Nullable<int> hodometro { get; set; }

        public Nullable<int> marcacaorodadasistema { get; set; }

        public string numerofrota { get; set; }
    }
}
