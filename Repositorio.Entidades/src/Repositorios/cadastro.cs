/*
 * Declares the entity for one row of table cadastro in schema public. It has no logic of its own:
 * each public property is a column that a data context registered with this class reads and
 * writes. Validation comes only from the attributes. StringLength caps text length and returns the
 * Portuguese message with the limit, Required marks the non-nullable ints, and nullable value
 * types allow missing dates, numbers and codes. The key codigo must be assigned by the caller
 * before saving, since the database is told not to generate it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Binds the class to table cadastro in schema public. No Column names are given, so each
    /// property maps to a column of the same name, and renaming a property changes the column it
    /// reads unless a Column name is added.
    /// </summary>
    [Table("cadastro", Schema="public")]
    public class cadastro
    {
        /// <summary>
        /// Sole primary key, so each codigo value names at most one row.
        /// DatabaseGeneratedOption.None means no value is produced on insert: codigo must be set
        /// before saving, and a second entity with the same codigo conflicts with the existing row.
        /// StringLength accepts up to 20 characters, but a null passes StringLength, so presence is
        /// not checked by this attribute.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string codigo { get; set; }
        /// <summary>
        /// Nothing in this class fills dtinc or dtalt; both are nullable, so a row saved without
        /// setting them stores null.
        /// </summary>
        public DateTime? dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        /// <summary>
        /// StringLength counts characters, not bytes: a 3-character value such as "ABC" passes,
        /// while "ABCD" fails with the message naming 3. The same rule applies to every capped
        /// string below.
        /// </summary>
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string pais { get; set; }
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string inscricaoestadual { get; set; }
        /// <summary>
        /// Held as a nullable int, so only a number fits and leading zeros are not kept: the text
        /// 01234567 parsed into cep becomes 1234567, and separators are not stored.
        /// </summary>
        public int? cep { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string fone { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string fax { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string celular { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string uf { get; set; }
        [StringLength(65, ErrorMessage="O tamanho máximo são 65 caracteres.")]
        public string cidade { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string bairro { get; set; }
        [StringLength(40, ErrorMessage="O tamanho máximo são 40 caracteres.")]
        public string nomefantasia { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string endereco { get; set; }
        public int? numero { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string complemento { get; set; }
        [StringLength(80, ErrorMessage="O tamanho máximo são 80 caracteres.")]
        public string email { get; set; }
        [StringLength(80, ErrorMessage="O tamanho máximo são 80 caracteres.")]
        public string homepage { get; set; }
        /// <summary>
        /// These int? columns hold numeric codes whose meanings are not defined in this class; null
        /// is allowed and no range is validated, so any int value, including a negative one, is
        /// accepted.
        /// </summary>
        public int? tipo { get; set; }
        public int? classificacaoiso { get; set; }
        public int? qualificacaoiso { get; set; }
        public DateTime? dtvalidadequalificacaoiso { get; set; }
        public int? classificacaoicms { get; set; }
        [StringLength(14, ErrorMessage="O tamanho máximo são 14 caracteres.")]
        public string inscricaoinss { get; set; }
        public int? quantidadedependentes { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string razaosocial { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string numerocadastrocontribuinteestrangeiro { get; set; }
        /// <summary>
        /// No StringLength here, so validation applies no length cap to pontoreferencia; the same
        /// holds for sinaisfisicos, observacao and poligonoalvo.
        /// </summary>
        public string pontoreferencia { get; set; }
        public int? segmento { get; set; }
        [StringLength(14, ErrorMessage="O tamanho máximo são 14 caracteres.")]
        public string identidade { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string orgaoexpedicaoidentidade { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string paisexpedicaoidentidade { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string ufexpedicaoidentidade { get; set; }
        [StringLength(65, ErrorMessage="O tamanho máximo são 65 caracteres.")]
        public string cidadeexpedicaoidentidade { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string nomepai { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string nomemae { get; set; }
        public int? bancodeposito { get; set; }
        [StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string agenciadeposito { get; set; }
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string contadeposito { get; set; }
        public DateTime? dtnascimento { get; set; }
        public DateTime? dtexpedicaoidentidade { get; set; }
        /// <summary>
        /// Required on a non-nullable int never rejects a value, because an int is never null: an
        /// entity created without assigning optantesimples carries 0 and passes validation. The
        /// same applies to exibirbrowsecadastro, exportaacima50porcento, classificacao and
        /// tipocontabancaria.
        /// </summary>
        [Required(ErrorMessage = "O campo optantesimples não foi definido.")]
        public int optantesimples { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string paisnaturalidade { get; set; }
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string ufnaturalidade { get; set; }
        [StringLength(65, ErrorMessage="O tamanho máximo são 65 caracteres.")]
        public string cidadenaturalidade { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string nomeconjuge { get; set; }
        public int? estadocivil { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string pele { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string barba { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cabelos { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string olhos { get; set; }
        /// <summary>
        /// altura and peso carry no precision or range attribute, so their scale and limits are not
        /// set by this class.
        /// </summary>
        public decimal? altura { get; set; }
        public decimal? peso { get; set; }
        public string sinaisfisicos { get; set; }
        public int? sexo { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string numeropermisso { get; set; }
        public DateTime? dtvalidadenumeropermisso { get; set; }
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string inscricaomunicipal { get; set; }
        public DateTime? dtnascimentoconjuge { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string favorecidodeposito { get; set; }
        public string observacao { get; set; }
        [Required(ErrorMessage = "O campo exibirbrowsecadastro não foi definido.")]
        public int exibirbrowsecadastro { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoholding { get; set; }
        public int? classificacaoicmsanterior { get; set; }
        [Required(ErrorMessage = "O campo exportaacima50porcento não foi definido.")]
        public int exportaacima50porcento { get; set; }
        [Required(ErrorMessage = "O campo classificacao não foi definido.")]
        public int classificacao { get; set; }
        [StringLength(9, ErrorMessage="O tamanho máximo são 9 caracteres.")]
        public string inscricaosuframa { get; set; }
        [StringLength(14, ErrorMessage="O tamanho máximo são 14 caracteres.")]
        public string numerorntrc { get; set; }
        /// <summary>
        /// latitude and longitude are nullable decimals with no range attribute, so these
        /// annotations accept any decimal value or null.
        /// </summary>
        public decimal? latitude { get; set; }
        public decimal? longitude { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string numeroimei { get; set; }
        /// <summary>
        /// dddfone, dddfax and dddcelular (up to 4 characters) and fonesemddd, faxsemddd and
        /// celularsemddd (up to 20) are columns separate from fone, fax and celular. The class does
        /// not derive one from another, so each must be set on its own.
        /// </summary>
        [StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string dddfone { get; set; }
        [StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string dddfax { get; set; }
        [StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string dddcelular { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string fonesemddd { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string faxsemddd { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string celularsemddd { get; set; }
        /// <summary>
        /// 255 is the largest StringLength in this class; longer values fail validation with the
        /// message naming 255.
        /// </summary>
        [StringLength(255, ErrorMessage="O tamanho máximo são 255 caracteres.")]
        public string emailintegracaodocumentoeletronico { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string codigointegracao { get; set; }
        [Required(ErrorMessage = "O campo tipocontabancaria não foi definido.")]
        public int tipocontabancaria { get; set; }
        [StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string codigosistemaexterno { get; set; }
        public int? tacequiparado { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigofavorecido { get; set; }
        public string poligonoalvo { get; set; }
        public int? indicadornaturezaretencao { get; set; }
        public int? indicadorinscricaoestadual { get; set; }
    }
}
