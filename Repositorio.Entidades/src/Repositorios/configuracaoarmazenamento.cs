/*
 * Maps one row of the arquivo.configuracaoarmazenamento table to a plain entity with no logic. A
 * single int id that the database does not generate is the key, so it must be assigned before
 * insert. The Required int and DateTime fields are non-nullable, while the string and byte array
 * fields accept null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("configuracaoarmazenamento", Schema = "arquivo")]
    public class configuracaoarmazenamento
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo tipoarmazenamento não foi definido.")]
        public int tipoarmazenamento
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo tipoautenticacaogoogleapi não foi definido.")]
        public int tipoautenticacaogoogleapi
        {
            set;
            get;
        }
        public string emailcontaservico
        {
            set;
            get;
        }
        /// <summary>
        /// The certificate is stored as raw bytes in one column with no length limit. Null means no
        /// certificate is held.
        /// </summary>
        public byte[] certificadodigital
        {
            set;
            get;
        }
        public string senhacertificadodigital
        {
            set;
            get;
        }
        public string caminhoarmazenamento
        {
            set;
            get;
        }
        public string diretorioprincipal
        {
            set;
            get;
        }
        public string iddiretorioprincipal
        {
            set;
            get;
        }
        /// <summary>
        /// configuracaovalidada is an int flag. Nothing in this class sets it, so it keeps whatever
        /// value the writer assigns.
        /// </summary>
        [Required(ErrorMessage = "O campo configuracaovalidada não foi definido.")]
        public int configuracaovalidada
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo codigousuario não foi definido.")]
        public int codigousuario
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
        public int ativoinativo
        {
            set;
            get;
        }
        public DateTime? dtinativo
        {
            set;
            get;
        }
        /// <summary>
        /// dtinc is a non-nullable DateTime, so an unset value is DateTime.MinValue, which still
        /// passes Required. The writer must set it.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc
        {
            set;
            get;
        }
        public DateTime? dtalt
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo contagoogleworkspace não foi definido.")]
        public int contagoogleworkspace
        {
            set;
            get;
        }
        public string emailcontaprincipal
        {
            set;
            get;
        }
    }
}
