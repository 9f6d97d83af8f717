/*
 * Maps one row of the public.ediprogramacao table to an object whose attributes drive both table
 * mapping and validation. The caller must set sequencia, the primary key. The Required attributes
 * reject missing values, and StringLength caps the length of text columns. Apart from ToString,
 * which builds a one-line summary from four fields, the class has no behaviour.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("ediprogramacao", Schema = "public")]
    public class ediprogramacao
    {
        /// <summary>
        /// DatabaseGenerated None means the database produces no value on insert, so the caller
        /// must assign sequencia before saving, and two rows with the same number collide on the
        /// key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int sequencia { get; set; }

        /// <summary>
        /// For a non-nullable int, Required is met by any value including the default 0, so an
        /// unset grupo passes validation as 0; the same holds for every Required int property in
        /// this class.
        /// </summary>
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }

        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }

        /// <summary>
        /// For strings, Required by default fails on null, on empty text and on text made only of
        /// whitespace.
        /// </summary>
        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        public string descricao { get; set; }

        [Required(ErrorMessage = "O campo tipoimportacao não foi definido.")]
        public int tipoimportacao { get; set; }

        /// <summary>
        /// Both checks apply here: null or blank text fails Required, and 21 or more characters
        /// fail StringLength.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        [Required(ErrorMessage = "O campo cnpjcpfcodigo não foi definido.")]
        public String cnpjcpfcodigo { get; set; }

        [Required(ErrorMessage = "O campo codigoedi não foi definido.")]
        public int codigoedi { get; set; }

        [Required(ErrorMessage = "O campo origemimportacao não foi definido.")]
        public int origemimportacao { get; set; }

        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        [Required(ErrorMessage = "O campo diretorioorigemimportacao não foi definido.")]
        public String diretorioorigemimportacao { get; set; }

        /// <summary>
        /// StringLength on its own accepts null, so this field and the other optional text fields
        /// may be left unset.
        /// </summary>
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public String usuarioftpimportacao { get; set; }

        [StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
        public String mascaraarquivo { get; set; }

        [StringLength(30, ErrorMessage = "O tamanho máximo são 30 caracteres.")]
        public String senhaftpimportacao { get; set; }

        /// <summary>
        /// No length limit is declared for this column, unlike the other text fields.
        /// </summary>
        public string caminhopastaftp { get; set; }

        public Nullable<int> portaftpimportacao { get; set; }

        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        public String diretoriodestino { get; set; }

        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        public String diretoriobackup { get; set; }

        [Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
        public int ativoinativo { get; set; }

        public Nullable<DateTime> dtinativo { get; set; }

        public Nullable<DateTime> dtinclusao { get; set; }

        /// <summary>
        /// This int has no Required check, but as a non-nullable int it always holds a value, 0
        /// when it was never set.
        /// </summary>
        public int usuarioimportacao { get; set; }

        [Required(ErrorMessage = "O campo Remover Cabeçalho não foi definido.")]
        public int removercabecalho { get; set; }

        /// <summary>
        /// Concatenation turns a null string into empty text; for example, sequencia 5, descricao
        /// "X", cnpjcpfcodigo "123" and codigoedi 7 give " Sequencia: 5 Descrição: X Cadastro: 123
        /// Codigo EDI: 7", with a leading space.
        /// </summary>
        public override string ToString()
        {
            return " Sequencia: " + sequencia.ToString() + " Descrição: " + descricao + " Cadastro: " + cnpjcpfcodigo + " Codigo EDI: " + codigoedi.ToString();
        }
    }
}
