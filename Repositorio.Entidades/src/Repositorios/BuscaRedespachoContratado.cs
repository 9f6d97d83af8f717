/*
 * Maps two tables onto Entity Framework entity classes through data annotations:
 * redespachocontratado in the public schema and redespachocontratado_parametro in the ixlanor
 * schema. The first is identified by six caller-supplied integer columns. The second has a single
 * id key and also carries grupo, empresa, filial and unidade as plain columns. The two classes
 * declare no navigation property or ForeignKey attribute, so Entity Framework sees no relationship
 * between them. Any matching between the two on those four columns is left to the queries that use
 * them. Validation messages on the annotations are in Portuguese and surface through
 * DataAnnotations or Entity Framework validation errors.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization.Json;
using System.Web;

namespace Repositorio.Entidades.Repositorios
{
    [Table("redespachocontratado", Schema = "public")]
    public class redespachocontratado
    {
        /// <summary>
        /// The six Key properties form one composite primary key, ordered by Column(Order) from
        /// grupo through numero. DbSet.Find must receive the values in that order, for example
        /// Find(1, 2, 3, 4, 0, 100) for grupo 1, empresa 2, filial 3, unidade 4,
        /// diferenciadornumero 0, numero 100. Because every part is DatabaseGeneratedOption.None,
        /// the caller sets all six before insert, and a second row with the same six values
        /// conflicts with the first.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }
        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadornumero { get; set; }
        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int numero { get; set; }
        /// <summary>
        /// A non-nullable DateTime always holds a value, so an unset dtemissao is saved as
        /// DateTime.MinValue rather than failing the Required check.
        /// </summary>
        [Required(ErrorMessage = "O campo dtemissao não foi definido.")]
        public DateTime dtemissao { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        public DateTime? dtsaida { get; set; }
        public int? codigousuario { get; set; }
        public int? semaforo { get; set; }
        /// <summary>
        /// StringLength is checked during validation and also gives Entity Framework the column's
        /// maximum length. A 21-character value here fails validation before any SQL is sent.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoredespacho { get; set; }
        public int? vinculocnpjcpfcodigoredespacho { get; set; }
        /// <summary>
        /// The same seven-character limit applies to veiculo, carreta1, carreta2 and carreta3. Each
        /// of these may stay null, since none of them is Required.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoveiculo { get; set; }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta1 { get; set; }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta2 { get; set; }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta3 { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string motorista { get; set; }
        public decimal? valorfreteredespacho { get; set; }
        public int? usuarioemissor { get; set; }
        public string observacao { get; set; }
        /// <summary>
        /// As with the other Required int columns (tipoinclusao, emailenviado, ixlanor), the type
        /// can never be null. An object whose carga was never assigned therefore passes validation
        /// and is stored as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo carga não foi definido.")]
        public int carga { get; set; }
        public int? empresalocadoveiculo { get; set; }
        public int? filiallocadoveiculo { get; set; }
        public int? unidadelocadoveiculo { get; set; }
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string atividadeveiculo { get; set; }
        public decimal? valorfrete { get; set; }
        public decimal? valorservicos { get; set; }
        [Required(ErrorMessage = "O campo tipoinclusao não foi definido.")]
        public int tipoinclusao { get; set; }
        [Required(ErrorMessage = "O campo emailenviado não foi definido.")]
        public int emailenviado { get; set; }
        public string destinatariosemailenviado { get; set; }
        public string tituloemail { get; set; }
        public string textoemail { get; set; }
        public DateTime? dtprevisaosaida { get; set; }
        public DateTime? dtchegada { get; set; }
        public DateTime? dtprevisaochegada { get; set; }
        public int? quantidadedias { get; set; }
        public int? tipodocumento { get; set; }
        public int? filialdocumento { get; set; }
        public int? unidadedocumento { get; set; }
        public int? diferenciadornumerodocumento { get; set; }
        public int? seriedocumento { get; set; }
        public long? numerodocumento { get; set; }
        [Required(ErrorMessage = "O campo ixlanor não foi definido.")]
        public int ixlanor { get; set; }
    }

    /// <summary>
    /// This table lives in the ixlanor schema, while redespachocontratado lives in public. A query
    /// that touches both reads from two schemas of the same database.
    /// </summary>
    [Table("redespachocontratado_parametro", Schema = "ixlanor")]
    public class redespachocontratado_parametro
    {
        /// <summary>
        /// The key carries no DatabaseGenerated attribute. Under the Entity Framework convention, a
        /// single numeric key like this is treated as database-generated, so any id set before
        /// insert is not the value stored. This differs from the caller-assigned keys of
        /// redespachocontratado.
        /// </summary>
        [Key, Column(Order = 0)]
        public long id { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        public int? seriepadrao { get; set; }
        public int? diferenciadornumeropadrao { get; set; }
        public int? filtrodata { get; set; }
        public int? intervalodias { get; set; }
        public int? intervalodiascomposicaodocumento { get; set; }
        /// <summary>
        /// These non-nullable int flags have no Required attribute, but Entity Framework still maps
        /// them as NOT NULL, and an unset flag is written as 0.
        /// </summary>
        public int cargaredespachocontratado { get; set; }
        public int utilizarpesocubado { get; set; }
        public int buscarcondicaopagamento { get; set; }
        public int buscardocumentos { get; set; }
        public int permitirvinculardocumento { get; set; }
        public int utilizaroperacao { get; set; }
        public int permitiralterardocumentoemitido { get; set; }
        public int calcularservicos { get; set; }
        public string tituloemailredespachocontratado { get; set; }
        public string conteudoemailredespachocontratado { get; set; }
        public string tituloemailredespachocontratadohtml { get; set; }
        public string conteudoemailredespachocontratadohtml { get; set; }
        public int padraocidadeorigemredespachocontratado { get; set; }
        public int? veiculoemotoristaobrigatorio { get; set; }
        public int obrigatoriopreencherprevisaochegadasaida { get; set; }
        public long? idrelatorio { get; set; }
        public int? tipocalculofretefreteiroicms { get; set; }
        public int enviaremail { get; set; }
    }
}
