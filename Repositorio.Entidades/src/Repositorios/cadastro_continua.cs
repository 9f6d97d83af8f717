/*
 * Maps table cadastro_continua in schema public, keyed by a single cnpjcpfcodigo string of at most
 * 20 characters, the same cap as cadastro.codigo. The class declares no navigation property or
 * foreign key linking the two. It holds only column values, with StringLength caps, two Required
 * ints and nullable types for optional dates and codes, and performs no validation or conversion
 * beyond those attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("cadastro_continua", Schema="public")]
    public class cadastro_continua
    {
        /// <summary>
        /// Single-column key not generated by the database, so at most one row exists per
        /// cnpjcpfcodigo and the value must be set before insert.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        [StringLength(11, ErrorMessage="O tamanho máximo são 11 caracteres.")]
        public string carteirahabilitacao { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string paiscarteirahabilitacao { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string ufcarteirahabilitacao { get; set; }
        [StringLength(65, ErrorMessage="O tamanho máximo são 65 caracteres.")]
        public string cidadecarteirahabilitacao { get; set; }
        [StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string categoriacarteirahabilitacao { get; set; }
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string numeroregistrocarteirahabilitacao { get; set; }
        /// <summary>
        /// fonesreferenciascontatos has no StringLength, so text of any length passes validation;
        /// digital below is the same.
        /// </summary>
        public string fonesreferenciascontatos { get; set; }
        public DateTime? dtemissaoprimeiracarteirahabilitacao { get; set; }
        public DateTime? dtvencimentocarteirahabilitacao { get; set; }
        public DateTime? dtemissaocarteirahabilitacao { get; set; }
        /// <summary>
        /// Stored as long? rather than int: an 11-digit number such as 11987654321 exceeds the int
        /// maximum of 2147483647 but fits in a long. Being numeric, it does not keep a leading
        /// zero.
        /// </summary>
        public long? numerocelularmotoristaempresa { get; set; }
        /// <summary>
        /// Capped at 2 characters: a two-character value passes, while a three-character value
        /// fails validation.
        /// </summary>
        [StringLength(2, ErrorMessage="O tamanho máximo são 2 caracteres.")]
        public string tiposanguineo { get; set; }
        [StringLength(11, ErrorMessage="O tamanho máximo são 11 caracteres.")]
        public string numeropis { get; set; }
        [StringLength(12, ErrorMessage="O tamanho máximo são 12 caracteres.")]
        public string numerotituloeleitor { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string zonatituloeleitor { get; set; }
        [StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string secaotituloeleitor { get; set; }
        /// <summary>
        /// nascionalidade, raca and grauinstrucao are nullable int codes with no range check. The
        /// spelling nascionalidade is both the property name and the column name, so queries must
        /// use it as is.
        /// </summary>
        public int? nascionalidade { get; set; }
        public DateTime? dtingressopais { get; set; }
        public int? raca { get; set; }
        public int? grauinstrucao { get; set; }
        /// <summary>
        /// Required on a non-nullable int never fails, since the int always has a value, so an
        /// unassigned somarrecibos or deficienterais is saved as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo somarrecibos não foi definido.")]
        public int somarrecibos { get; set; }
        /// <summary>
        /// Nullable decimals without precision or range attributes; null means no value was given,
        /// which differs from 0.
        /// </summary>
        public decimal? valorremuneracaooutrasempresa { get; set; }
        public decimal? percfixooutrasempresas { get; set; }
        [Required(ErrorMessage = "O campo deficienterais não foi definido.")]
        public int deficienterais { get; set; }
        [StringLength(8, ErrorMessage="O tamanho máximo são 8 caracteres.")]
        public string numerocarteiratrabalho { get; set; }
        [StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string seriecarteiratrabalho { get; set; }
        public DateTime? dtemissaocarteiratrabalho { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string orgaoemissorcarteiratrabalho { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string paiscarteiratrabalho { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string ufcarteiratrabalho { get; set; }
        public string digital { get; set; }
        [StringLength(14, ErrorMessage="O tamanho máximo são 14 caracteres.")]
        public string numeroidentidadeunico { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string orgaoemissonumeroidentidadeunico { get; set; }
        public DateTime? dtexpedicaonumeroidentidadeunico { get; set; }
        [StringLength(14, ErrorMessage="O tamanho máximo são 14 caracteres.")]
        public string numeroregistronacionalestrangeiro { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string orgaoemissorregistronacionalestrangeiro { get; set; }
        public DateTime? dtexpedicaoregistronacionalestrangeiro { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string orgaoemissorcnh { get; set; }
        /// <summary>
        /// These int? columns take any int or null, and the class gives no mapping from number to
        /// meaning.
        /// </summary>
        public int? tipologradouro { get; set; }
        public int? residenciapropria { get; set; }
        public int? utilizourecursofgtsaquisicaocasapropria { get; set; }
        public DateTime? dtnaturalizacaoestrangeiro { get; set; }
        public int? estrangeirocasadocombrasileiro { get; set; }
        public int? estrangeirofilhobrasil { get; set; }
        public int? reabilitado { get; set; }
        public int? aposentado { get; set; }
        /// <summary>
        /// numerorenachcarteirahabilitacao and codigosegurancacarteirahabilitacao share an
        /// 11-character cap, and longer input fails validation.
        /// </summary>
        [StringLength(11, ErrorMessage="O tamanho máximo são 11 caracteres.")]
        public string numerorenachcarteirahabilitacao { get; set; }
        [StringLength(11, ErrorMessage="O tamanho máximo são 11 caracteres.")]
        public string codigosegurancacarteirahabilitacao { get; set; }
        public int? creditopresumidoicms { get; set; }
    }
}
