/*
 * Maps one row of public.valepedagio to an object; it has no methods, and all its rules sit in the
 * attributes. The six-part primary key runs grupo, empresa, filial, unidade,
 * diferenciadorsequencia and sequencia in Column Order 0 to 5, and the caller supplies each part.
 * Groups of columns such as the manifesto fields and the documentoorigem fields hold a reference
 * split into parts, yet nothing here checks those parts against each other. Plain int fields
 * marked Required always hold a number, 0 when never set.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("valepedagio", Schema = "public")]
    public class valepedagio
    {
        #region Atributos Mapeados

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=1)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=2)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=3)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=4)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int diferenciadorsequencia { get; set; }

        /// <summary>
        /// sequencia is last in the key, so two rows may share it when any of the five earlier key
        /// parts differ; for example, sequencia 1 can repeat under diferenciadorsequencia 1 and 2.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=5)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        public Nullable<System.DateTime> dtinc { get; set; }

        public Nullable<System.DateTime> dtalt { get; set; }

        public Nullable<System.DateTime> dtemissao { get; set; }

        public Nullable<int> trajeto { get; set; }

        public Nullable<int> tipofrota { get; set; }

        /// <summary>
        /// veiculo and carreta1 to carreta3 each allow 7 characters, the same cap as the fields of
        /// the same names in transporte.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string carreta1 { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string carreta2 { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string carreta3 { get; set; }

        /// <summary>
        /// bancovinculado, agenciavinculado, contavinculado, dtmovimentovinculado and
        /// sequenciavinculado are all optional. agenciavinculado is capped at 7 characters and
        /// contavinculado at 15.
        /// </summary>
        public Nullable<int> bancovinculado { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string agenciavinculado { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string contavinculado { get; set; }

        public Nullable<System.DateTime> dtmovimentovinculado { get; set; }

        public Nullable<int> sequenciavinculado { get; set; }

        /// <summary>
        /// valorcartao is a nullable decimal, so null and 0 are different states.
        /// valorcartaooriginal and usuarioalteracaovalorcartao further down are separate columns,
        /// and nothing here updates them when valorcartao changes.
        /// </summary>
        public Nullable<decimal> valorcartao { get; set; }

        /// <summary>
        /// The credito and debito pairs for reduzido, historico and centrocusto are independent
        /// nullable ints, and no rule here requires both sides together.
        /// </summary>
        public Nullable<int> reduzidocredito { get; set; }

        public Nullable<int> reduzidodebito { get; set; }

        public Nullable<int> historicocredito { get; set; }

        public Nullable<int> historicodebito { get; set; }

        /// <summary>
        /// observacao carries no StringLength, so its length is not checked here.
        /// </summary>
        public string observacao { get; set; }

        public Nullable<int> usuarioemissor { get; set; }

        /// <summary>
        /// The four numerocartaoparte fields take up to 4 characters each, 16 in all, the same cap
        /// that numerocartao has below. Nothing here joins the parts or compares them with
        /// numerocartao.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string numerocartaoparte1 { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string numerocartaoparte2 { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string numerocartaoparte3 { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string numerocartaoparte4 { get; set; }

        /// <summary>
        /// Required on the int tipovale never fails, since an int cannot be null, and left unset it
        /// holds 0. The same holds for integracaoadministradora, idavazio, eixolevantado,
        /// voltavazio, idavolta, tipoinclusao, situacaointegracaofinanceiro and vinculadopef.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo tipovale não foi definido.")]
        public int tipovale { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string motorista { get; set; }

        public Nullable<int> vinculomotorista { get; set; }

        /// <summary>
        /// The manifesto fields hold filial, unidade, diferenciadornumero, serie and numero as
        /// separate nullable ints, so a partial reference with some parts null is accepted.
        /// </summary>
        public Nullable<int> filialmanifesto { get; set; }

        public Nullable<int> unidademanifesto { get; set; }

        public Nullable<int> diferenciadornumeromanifesto { get; set; }

        public Nullable<int> seriemanifesto { get; set; }

        public Nullable<int> numeromanifesto { get; set; }

        public Nullable<System.DateTime> dtcancelamento { get; set; }

        public Nullable<int> centrocustocredito { get; set; }

        public Nullable<int> centrocustodebito { get; set; }

        /// <summary>
        /// empresalocadoveiculo, filiallocadoveiculo and unidadelocadoveiculo are optional, and
        /// nothing in this class checks them.
        /// </summary>
        public Nullable<int> empresalocadoveiculo { get; set; }

        public Nullable<int> filiallocadoveiculo { get; set; }

        public Nullable<int> unidadelocadoveiculo { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string atividadeveiculo { get; set; }

        /// <summary>
        /// idviagemadministradora has no length cap, unlike situacaoadministradora below, which
        /// allows 5 characters. idviageminterno is a separate nullable long.
        /// </summary>
        public string idviagemadministradora { get; set; }

        public Nullable<int> situacaointerno { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string situacaoadministradora { get; set; }

        public Nullable<int> administradorapef { get; set; }

        /// <summary>
        /// numerocartao allows 16 characters: a 17-character value fails validation, while null
        /// passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(16, ErrorMessage="O tamanho máximo são 16 caracteres.")]
        public string numerocartao { get; set; }

        public Nullable<System.DateTime> dttransmissao { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo integracaoadministradora não foi definido.")]
        public int integracaoadministradora { get; set; }

        /// <summary>
        /// cnpjcpfcodigoadministradora follows the 20-character cap shared by every cnpjcpfcodigo
        /// field in this class, and each of those fields has its own nullable vinculo column beside
        /// it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoadministradora { get; set; }

        public Nullable<int> vinculoadministradora { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string tipofavorecido { get; set; }

        public Nullable<long> idviageminterno { get; set; }

        public Nullable<int> semaforo { get; set; }

        public Nullable<int> codigousuario { get; set; }

        /// <summary>
        /// numerocomprovante, and numerotag further down, carry no StringLength, so no length is
        /// checked here.
        /// </summary>
        public string numerocomprovante { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo idavazio não foi definido.")]
        public int idavazio { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo eixolevantado não foi definido.")]
        public int eixolevantado { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo voltavazio não foi definido.")]
        public int voltavazio { get; set; }

        /// <summary>
        /// The origem and destino fields use the same caps as in transporte: 3 characters for pais
        /// and uf, and 65 for cidade.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string paisorigem { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string uforigem { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(65, ErrorMessage="O tamanho máximo são 65 caracteres.")]
        public string cidadeorigem { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string paisdestino { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string ufdestino { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(65, ErrorMessage="O tamanho máximo são 65 caracteres.")]
        public string cidadedestino { get; set; }

        /// <summary>
        /// formapagamento and formapagamentovalepedagio are separate nullable columns, and setting
        /// one does not fill the other.
        /// </summary>
        public Nullable<int> formapagamento { get; set; }

        public string numerotag { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo idavolta não foi definido.")]
        public int idavolta { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string caminho { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string solucao { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo tipoinclusao não foi definido.")]
        public int tipoinclusao { get; set; }

        /// <summary>
        /// The documentoorigem fields split a reference into tipo, grupo, empresa, filial, unidade,
        /// diferenciadornumero, serie and numero. All of them are nullable, so each may be null on
        /// its own.
        /// </summary>
        public Nullable<int> tipodocumentoorigem { get; set; }

        public Nullable<int> grupodocumentoorigem { get; set; }

        public Nullable<int> empresadocumentoorigem { get; set; }

        public Nullable<int> filialdocumentoorigem { get; set; }

        public Nullable<int> unidadedocumentoorigem { get; set; }

        public Nullable<int> diferenciadornumerodocumentoorigem { get; set; }

        public Nullable<int> seriedocumentoorigem { get; set; }

        public Nullable<int> numerodocumentoorigem { get; set; }

        public Nullable<int> ixlanor { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoveiculo { get; set; }

        public Nullable<int> vinculocnpjcpfcodigoveiculo { get; set; }

        /// <summary>
        /// usuariocancelamento and observacaocancelamento sit apart from dtcancelamento above, and
        /// no rule here sets them together.
        /// </summary>
        public Nullable<int> usuariocancelamento { get; set; }

        public string observacaocancelamento { get; set; }

        public Nullable<int> formapagamentovalepedagio { get; set; }

        public Nullable<decimal> valorcartaooriginal { get; set; }

        public Nullable<int> usuarioalteracaovalorcartao { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoresponsavel { get; set; }

        public Nullable<int> vinculoresponsavel { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo situacaointegracaofinanceiro não foi definido.")]
        public int situacaointegracaofinanceiro { get; set; }

        /// <summary>
        /// categoriaveiculoadministradora allows 5 characters, like atividadeveiculo and
        /// tipofavorecido.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string categoriaveiculoadministradora { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo vinculadopef não foi definido.")]
        public int vinculadopef { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// The empty constructor leaves the six key ints at 0. Since the database generates none of
        /// them, a new valepedagio needs its key set before a save.
        /// </summary>
        public valepedagio()
        {
        }
        #endregion
    }
}
