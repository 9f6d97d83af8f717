/*
 * Maps one row of the public.coleta table to a plain entity for an ORM that reads the
 * System.ComponentModel.DataAnnotations mapping attributes, such as Entity Framework. Seven key
 * properties form a composite primary key, and every other column is a bare auto-property with no
 * logic. Validation lives only in the attributes: StringLength caps text, Required marks a set of
 * int columns, and each carries a Portuguese message that a validator reports when its rule fails.
 * Nullable types mark optional columns, while key and non-nullable int fields always hold a value,
 * 0 when never set. Several groups of nullable ints reuse the key's part names, but no navigation
 * property or foreign key attribute links them to any other row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// The table name and schema are fixed here, so the mapped table does not depend on the class
    /// name, and rows are read from and written to schema public.
    /// </summary>
    [Table("coleta", Schema = "public")]
    public class coleta
    {

        /// <summary>
        /// The seven Key properties form one composite primary key, and Column(Order) fixes their
        /// sequence from 0 to 6. Positional key lookups, such as a DbSet Find call, must pass the
        /// values in that order: grupo, empresa, filial, unidade, diferenciadornumero, serie,
        /// numero. DatabaseGeneratedOption.None means the database does not supply these values, so
        /// every part must be set before insert, and a part left unset is stored as 0.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo
        {
            set;
            get;
        }
        /// <summary>
        /// Changing Order on any key part changes the positional order that every key lookup must
        /// use.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa
        {
            set;
            get;
        }
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial
        {
            set;
            get;
        }
        /// <summary>
        /// unidade is the fourth key part, so the same serie and numero may repeat under different
        /// units without a key clash.
        /// </summary>
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade
        {
            set;
            get;
        }
        /// <summary>
        /// diferenciadornumero sits between unidade and serie in the key. Two rows may share every
        /// other key part as long as this value differs.
        /// </summary>
        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadornumero
        {
            set;
            get;
        }
        /// <summary>
        /// serie is key part 5. Like the other parts it is a plain int, so 0 is a valid stored
        /// value rather than a sign that the value is missing.
        /// </summary>
        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int serie
        {
            set;
            get;
        }
        /// <summary>
        /// numero is the last key part and is not generated. The code that inserts the row must
        /// choose it, and a second row that repeats all seven parts fails the primary key on save.
        /// </summary>
        [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int numero
        {
            set;
            get;
        }
        /// <summary>
        /// All the date columns in this class are nullable except none. Null stands for a date
        /// never recorded, and no default is applied here.
        /// </summary>
        public DateTime? dtemissao
        {
            set;
            get;
        }
        /// <summary>
        /// dtinc and dtalt are plain nullable columns. Nothing in this class fills them on insert
        /// or update, so the writer must set them.
        /// </summary>
        public DateTime? dtinc
        {
            set;
            get;
        }
        public DateTime? dtalt
        {
            set;
            get;
        }
        public DateTime? dtcancelamento
        {
            set;
            get;
        }
        public int? codigousuario
        {
            set;
            get;
        }
        public int? semaforo
        {
            set;
            get;
        }
        /// <summary>
        /// StringLength checks only the maximum, here 20 characters. Null and empty strings pass,
        /// and the check runs only when the object is validated, not when the property is assigned,
        /// so a longer value can sit in memory until validation or save.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string remetente
        {
            set;
            get;
        }
        /// <summary>
        /// solicitante allows 40 characters, twice the 20 used by remetente and destinatario.
        /// </summary>
        [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
        public string solicitante
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string fonesolicitante
        {
            set;
            get;
        }
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string ramalsolicitante
        {
            set;
            get;
        }
        public int? destinatariodefinido
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string destinatario
        {
            set;
            get;
        }
        /// <summary>
        /// pagadorfrete is a nullable int. cnpjcpfcodigopagadorfrete, further down, holds a
        /// separate 20-character text value, and nothing here keeps the two consistent.
        /// </summary>
        public int? pagadorfrete
        {
            set;
            get;
        }
        public DateTime? dtcoletar
        {
            set;
            get;
        }
        public DateTime? dtencaminhado
        {
            set;
            get;
        }
        public DateTime? dtrealizado
        {
            set;
            get;
        }
        public int? numerocontroleformulario
        {
            set;
            get;
        }
        public int? clientesolicitante
        {
            set;
            get;
        }
        public int? condicaopagamento
        {
            set;
            get;
        }
        /// <summary>
        /// destino and origem, further down, share the same 65-character limit.
        /// </summary>
        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string destino
        {
            set;
            get;
        }
        /// <summary>
        /// None of the decimal columns carries a precision attribute. Their scale and rounding
        /// therefore come from the ORM's mapping defaults or from the existing column definition.
        /// </summary>
        public decimal? quantidade
        {
            set;
            get;
        }
        public decimal? peso
        {
            set;
            get;
        }
        /// <summary>
        /// veiculo and carreta1 to carreta3 all share the same 7-character limit.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string veiculo
        {
            set;
            get;
        }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta1
        {
            set;
            get;
        }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta2
        {
            set;
            get;
        }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta3
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string motorista
        {
            set;
            get;
        }
        /// <summary>
        /// observacao and observacaoconhecimento have no StringLength, so no length check applies
        /// to them in this class.
        /// </summary>
        public string observacao
        {
            set;
            get;
        }
        public string observacaoconhecimento
        {
            set;
            get;
        }
        public int? utilizaritens
        {
            set;
            get;
        }
        public int? informarprodutoitem
        {
            set;
            get;
        }
        public int? tipo
        {
            set;
            get;
        }
        public int? situacao
        {
            set;
            get;
        }
        /// <summary>
        /// Required on a non-nullable int is met by any value, including 0, because an int cannot
        /// be null. The caller must set the intended value; one left unset validates and saves as
        /// 0. The same holds for every Required int below.
        /// </summary>
        [Required(ErrorMessage = "O campo remetenteobrigatorio não foi definido.")]
        public int remetenteobrigatorio
        {
            set;
            get;
        }
        public DateTime? dtpassado
        {
            set;
            get;
        }
        public DateTime? dtfinalizado
        {
            set;
            get;
        }
        /// <summary>
        /// usuariomark and the later usuariomark... fields are nullable ints. Null is the only
        /// value that means none is set, and 0 is stored as a distinct value.
        /// </summary>
        public int? usuariomark
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo faturaremissaodocumento não foi definido.")]
        public int faturaremissaodocumento
        {
            set;
            get;
        }
        public int? usuariomarkmanifesto
        {
            set;
            get;
        }
        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string origem
        {
            set;
            get;
        }
        /// <summary>
        /// mercadorias, armador, navio and agente each allow 60 characters, and numerolacre allows
        /// 50.
        /// </summary>
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string mercadorias
        {
            set;
            get;
        }
        /// <summary>
        /// containers allows 100 characters, the longest text limit in this class.
        /// </summary>
        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        public string containers
        {
            set;
            get;
        }
        public decimal? taracontainers
        {
            set;
            get;
        }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string armador
        {
            set;
            get;
        }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string navio
        {
            set;
            get;
        }
        [StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
        public string numerolacre
        {
            set;
            get;
        }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string agente
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo carga não foi definido.")]
        public int carga
        {
            set;
            get;
        }
        public decimal? m3
        {
            set;
            get;
        }
        /// <summary>
        /// codigoonu and gruporisco are limited to 4 characters each. A longer value fails
        /// validation with the message shown; it is not truncated.
        /// </summary>
        [StringLength(4, ErrorMessage = "O tamanho máximo são 4 caracteres.")]
        public string codigoonu
        {
            set;
            get;
        }
        [StringLength(4, ErrorMessage = "O tamanho máximo são 4 caracteres.")]
        public string gruporisco
        {
            set;
            get;
        }
        public decimal? quantidadeajudantes
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo utilizarpesobruto não foi definido.")]
        public int utilizarpesobruto
        {
            set;
            get;
        }
        public decimal? quantidadeetiquetas
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numeropasta
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo operacao não foi definido.")]
        public int operacao
        {
            set;
            get;
        }
        public int? usuarioemissor
        {
            set;
            get;
        }
        public int? trajeto
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo informarnaturezamercadoria não foi definido.")]
        public int informarnaturezamercadoria
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo informarespeciemercadoria não foi definido.")]
        public int informarespeciemercadoria
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo utilizarquantidadecalculofrete não foi definido.")]
        public int utilizarquantidadecalculofrete
        {
            set;
            get;
        }
        public decimal? quantidadecalculofrete
        {
            set;
            get;
        }
        public int? calcularcoleta
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo informarorigem não foi definido.")]
        public int informarorigem
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo informardestino não foi definido.")]
        public int informardestino
        {
            set;
            get;
        }
        /// <summary>
        /// paisorigem, uforigem, paisdestino and ufdestino each allow at most 3 characters.
        /// </summary>
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paisorigem
        {
            set;
            get;
        }
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string uforigem
        {
            set;
            get;
        }
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paisdestino
        {
            set;
            get;
        }
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string ufdestino
        {
            set;
            get;
        }
        /// <summary>
        /// These six nullable ints reuse the key part names except serie, and they are stored as
        /// loose values. No ForeignKey attribute binds them, so nothing here keeps the six together
        /// or checks that a matching row exists, and any subset of them may be null.
        /// </summary>
        public int? grupocotacaofrete
        {
            set;
            get;
        }
        public int? empresacotacaofrete
        {
            set;
            get;
        }
        public int? filialcotacaofrete
        {
            set;
            get;
        }
        public int? unidadecotacaofrete
        {
            set;
            get;
        }
        public int? diferenciadornumerocotacaofrete
        {
            set;
            get;
        }
        public int? numerocotacaofrete
        {
            set;
            get;
        }
        /// <summary>
        /// This field has the 20-character limit shared by the other cnpjcpfcodigo fields for
        /// armador, despachante, agente and tomadorservico.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigopagadorfrete
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo digitaritensnotafiscal não foi definido.")]
        public int digitaritensnotafiscal
        {
            set;
            get;
        }
        /// <summary>
        /// pesobruto, pesoimpureza and pesocubado are independent nullable decimals. No total or
        /// derived weight is computed in this class.
        /// </summary>
        public decimal? pesobruto
        {
            set;
            get;
        }
        public decimal? pesoimpureza
        {
            set;
            get;
        }
        public decimal? pesocubado
        {
            set;
            get;
        }
        public decimal? valortotalmercadoria
        {
            set;
            get;
        }
        public decimal? valorfretefreteiro
        {
            set;
            get;
        }
        public decimal? quantidadeentregas
        {
            set;
            get;
        }
        public DateTime? dtprevisaoentrega
        {
            set;
            get;
        }
        public int? sequencia
        {
            set;
            get;
        }
        public int? filialdestino
        {
            set;
            get;
        }
        public int? unidadedestino
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string consignatario
        {
            set;
            get;
        }
        /// <summary>
        /// These three inscricaoestadualdiferenciada flags are Required ints. As with the other
        /// Required ints, a value left unset is saved as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo remetenteinscricaoestadualdiferenciada não foi definido.")]
        public int remetenteinscricaoestadualdiferenciada
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo destinatarioinscricaoestadualdiferenciada não foi definido.")]
        public int destinatarioinscricaoestadualdiferenciada
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo consignatarioinscricaoestadualdiferenciada não foi definido.")]
        public int consignatarioinscricaoestadualdiferenciada
        {
            set;
            get;
        }
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string rota
        {
            set;
            get;
        }
        public int? tipocontainer
        {
            set;
            get;
        }
        /// <summary>
        /// cnpjcpfcodigoarmador pairs with vinculoarmador. The despachante and agente fields below
        /// follow the same text-plus-int pattern, and none of the pairs is checked for consistency
        /// here.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoarmador
        {
            set;
            get;
        }
        public int? vinculoarmador
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigodespachante
        {
            set;
            get;
        }
        public int? vinculodespachante
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoagente
        {
            set;
            get;
        }
        public int? vinculoagente
        {
            set;
            get;
        }
        [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
        public string numerofatura
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numerobooking
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo stacking não foi definido.")]
        public int stacking
        {
            set;
            get;
        }
        /// <summary>
        /// The informar flags for armador, despachante, agente and navio are separate Required
        /// ints. Nothing in this class ties a flag to whether its matching text field is filled.
        /// </summary>
        [Required(ErrorMessage = "O campo informararmador não foi definido.")]
        public int informararmador
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo informardespachante não foi definido.")]
        public int informardespachante
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo informaragente não foi definido.")]
        public int informaragente
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo informarnavio não foi definido.")]
        public int informarnavio
        {
            set;
            get;
        }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string portodestino
        {
            set;
            get;
        }
        /// <summary>
        /// codigonavio is a nullable int kept beside the 60-character navio text. The two are
        /// stored independently.
        /// </summary>
        public int? codigonavio
        {
            set;
            get;
        }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string despachante
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo emailenviado não foi definido.")]
        public int emailenviado
        {
            set;
            get;
        }
        public DateTime? dtdeadline
        {
            set;
            get;
        }
        public decimal? maxgross
        {
            set;
            get;
        }
        [StringLength(25, ErrorMessage = "O tamanho máximo são 25 caracteres.")]
        public string numerogenset
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo pulmao não foi definido.")]
        public int pulmao
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo classificacaocarga não foi definido.")]
        public int classificacaocarga
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo origeminclusao não foi definido.")]
        public int origeminclusao
        {
            set;
            get;
        }
        /// <summary>
        /// These three nullable ints reuse only empresa, filial and unidade from the key part
        /// names, with no grupo.
        /// </summary>
        public int? empresalocadoveiculo
        {
            set;
            get;
        }
        public int? filiallocadoveiculo
        {
            set;
            get;
        }
        public int? unidadelocadoveiculo
        {
            set;
            get;
        }
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string tipoveiculo
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo segurofrete não foi definido.")]
        public int segurofrete
        {
            set;
            get;
        }
        /// <summary>
        /// percsegurofrete is a nullable decimal beside the Required segurofrete flag. No rule here
        /// links a percentage to the flag being set.
        /// </summary>
        public decimal? percsegurofrete
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo icmsfrete não foi definido.")]
        public int icmsfrete
        {
            set;
            get;
        }
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string atividadeveiculo
        {
            set;
            get;
        }
        public int? servico
        {
            set;
            get;
        }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairroorigem
        {
            set;
            get;
        }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairrodestino
        {
            set;
            get;
        }
        public DateTime? dtcoletaautomatica
        {
            set;
            get;
        }
        public decimal? valorfrete
        {
            set;
            get;
        }
        /// <summary>
        /// These four nullable ints reuse filial, unidade, diferenciadornumero and numero from the
        /// key part names, with neither grupo nor empresa.
        /// </summary>
        public int? filialembarquecoleta
        {
            set;
            get;
        }
        public int? unidadeembarquecoleta
        {
            set;
            get;
        }
        public int? diferenciadornumeroembarquecoleta
        {
            set;
            get;
        }
        public int? numeroembarquecoleta
        {
            set;
            get;
        }
        public int? sequenciacoletar
        {
            set;
            get;
        }
        public DateTime? dtiniciocarga
        {
            set;
            get;
        }
        /// <summary>
        /// The two temperature bounds are independent nullable decimals. Any ordering between them
        /// has to be kept by the code that sets them.
        /// </summary>
        public decimal? temperaturaminima
        {
            set;
            get;
        }
        public decimal? temperaturamaxima
        {
            set;
            get;
        }
        public int? tipofrete
        {
            set;
            get;
        }
        public int? tipocarga
        {
            set;
            get;
        }
        /// <summary>
        /// tipocargainformadomanualmente and tipofreteinformadomanualmente are Required int flags
        /// stored beside the nullable tipocarga and tipofrete.
        /// </summary>
        [Required(ErrorMessage = "O campo tipocargainformadomanualmente não foi definido.")]
        public int tipocargainformadomanualmente
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo tipofreteinformadomanualmente não foi definido.")]
        public int tipofreteinformadomanualmente
        {
            set;
            get;
        }
        /// <summary>
        /// valorlimitecredito is nullable, while limitecreditobloqueado below is a Required int.
        /// The two are stored independently.
        /// </summary>
        public decimal? valorlimitecredito
        {
            set;
            get;
        }
        public int? tempoparacarregamento
        {
            set;
            get;
        }
        public int? codigoprojetoapisul
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo limitecreditobloqueado não foi definido.")]
        public int limitecreditobloqueado
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numeroordemservicocliente
        {
            set;
            get;
        }
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string caracteristicaveiculo
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo caracteristicaveiculoinformadomanualmente não foi definido.")]
        public int caracteristicaveiculoinformadomanualmente
        {
            set;
            get;
        }
        /// <summary>
        /// These six nullable ints follow the same six-part naming as the cotacaofrete group, again
        /// without serie, and they are stored as unlinked values.
        /// </summary>
        public int? grupoprogramacaocarregamento
        {
            set;
            get;
        }
        public int? empresaprogramacaocarregamento
        {
            set;
            get;
        }
        public int? filialprogramacaocarregamento
        {
            set;
            get;
        }
        public int? unidadeprogramacaocarregamento
        {
            set;
            get;
        }
        public int? diferenciadornumeroprogramacaocarregamento
        {
            set;
            get;
        }
        public int? numeroprogramacaocarregamento
        {
            set;
            get;
        }
        /// <summary>
        /// The coordinates are nullable decimals, so an origin or destination without a position is
        /// stored as null rather than 0.
        /// </summary>
        public decimal? latitudeorigem
        {
            set;
            get;
        }
        public decimal? longitudeorigem
        {
            set;
            get;
        }
        public decimal? latitudedestino
        {
            set;
            get;
        }
        public decimal? longitudedestino
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numerooscliente
        {
            set;
            get;
        }
        public int? usuarioliberacaoinadimplente
        {
            set;
            get;
        }
        public int? usuariomarkroteirocarregamento
        {
            set;
            get;
        }
        /// <summary>
        /// These five nullable ints follow the key part naming without grupo or serie. They stand
        /// apart from usuariomarkroteirocarregamento above.
        /// </summary>
        public int? empresaroteirocarregamentomarcado
        {
            set;
            get;
        }
        public int? filialroteirocarregamentomarcado
        {
            set;
            get;
        }
        public int? unidaderoteirocarregamentomarcado
        {
            set;
            get;
        }
        public int? diferenciadornumeroroteirocarregamentomarcado
        {
            set;
            get;
        }
        public int? numeroroteirocarregamentomarcado
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numeropedido
        {
            set;
            get;
        }
        /// <summary>
        /// rotacoleta allows 3 characters, the same limit as rota.
        /// </summary>
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string rotacoleta
        {
            set;
            get;
        }
        public decimal? valorpedagio
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo milkrun não foi definido.")]
        public int milkrun
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo cargaexpressa não foi definido.")]
        public int cargaexpressa
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo utilizarcalculofrete não foi definido.")]
        public int utilizarcalculofrete
        {
            set;
            get;
        }
        public int? usuariomarkrateio
        {
            set;
            get;
        }
        [Required(ErrorMessage = "O campo adicionalentrega não foi definido.")]
        public int adicionalentrega
        {
            set;
            get;
        }
        public int? tomadorservico
        {
            set;
            get;
        }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigotomadorservico
        {
            set;
            get;
        }
        public int? usuariomarkconsolidacaocarga
        {
            set;
            get;
        }
        /// <summary>
        /// Only two parts, diferenciadornumero and numero, are kept for the boletimocorrencia
        /// reference.
        /// </summary>
        public int? diferenciadornumeroboletimocorrencia
        {
            set;
            get;
        }
        public int? numeroboletimocorrencia
        {
            set;
            get;
        }
        /// <summary>
        /// These five nullable ints reuse five of this class's key part names, without grupo or
        /// empresa, so they do not hold a full seven-part key of this table on their own.
        /// </summary>
        public int? filialcoletaorigem
        {
            set;
            get;
        }
        public int? unidadecoletaorigem
        {
            set;
            get;
        }
        public int? diferenciadornumerocoletaorigem
        {
            set;
            get;
        }
        public int? seriecoletaorigem
        {
            set;
            get;
        }
        public int? numerocoletaorigem
        {
            set;
            get;
        }
        public int? usuariomarketag
        {
            set;
            get;
        }
        public int? efetuada
        {
            set;
            get;
        }
        /// <summary>
        /// Like the other dates, dtbloqueadoservico is nullable, and null means no value is
        /// recorded.
        /// </summary>
        public DateTime? dtbloqueadoservico
        {
            set;
            get;
        }
    }
}
