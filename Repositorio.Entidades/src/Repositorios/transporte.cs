/*
 * Maps one row of public.transporte to an object with no behaviour; the attributes hold all its
 * rules. The primary key joins grupo, empresa, diferenciadornumero and numero in that order, and
 * the database generates none of them, so the caller fills all four before a save. veiculo, the
 * carreta fields, the cnpjcpfcodigo fields and the origem and destino fields are strings with
 * length caps, the totals and temperatures are nullable decimals, and the dates are nullable
 * DateTime values. Nothing in this class derives one column from another.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("transporte", Schema = "public")]
    public class transporte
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
        public int diferenciadornumero { get; set; }

        /// <summary>
        /// numero is a long while the other key parts are int, so it can go past 2147483647. Column
        /// Order 3 makes it the last of the four key columns.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=3)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public long numero { get; set; }

        /// <summary>
        /// Required on an int never sees null, so a transporte built without setting tipotransporte
        /// stores 0. The same holds for every other Required int in this class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo tipotransporte não foi definido.")]
        public int tipotransporte { get; set; }

        /// <summary>
        /// filial and unidade are nullable here and are not part of the key, so a row may leave
        /// them null.
        /// </summary>
        public Nullable<int> filial { get; set; }

        public Nullable<int> unidade { get; set; }

        public Nullable<System.DateTime> dtinc { get; set; }

        public Nullable<System.DateTime> dtalt { get; set; }

        /// <summary>
        /// veiculo and carreta1 to carreta3 share the 7-character cap: an 8-character value fails
        /// validation, while null passes.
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
        /// cnpjcpfcodigoveiculo allows 20 characters and sits beside the nullable
        /// vinculocnpjcpfcodigoveiculo. Nothing here requires one to be set when the other is.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoveiculo { get; set; }

        public Nullable<int> vinculocnpjcpfcodigoveiculo { get; set; }

        /// <summary>
        /// motorista uses the same 20-character cap as the cnpjcpfcodigo fields, and
        /// vinculomotorista beside it is set independently.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string motorista { get; set; }

        public Nullable<int> vinculomotorista { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo tipofrota não foi definido.")]
        public int tipofrota { get; set; }

        public Nullable<System.DateTime> dtprevisaosaida { get; set; }

        public Nullable<System.DateTime> dtprevisaochegada { get; set; }

        public Nullable<System.DateTime> dtsaida { get; set; }

        public Nullable<System.DateTime> dtchegada { get; set; }

        /// <summary>
        /// diferencamarcador is a stored column, not computed here: setting marcadorsaida to 1000
        /// and marcadorchegada to 1250 leaves it unchanged rather than making it 250.
        /// </summary>
        public Nullable<int> marcadorsaida { get; set; }

        public Nullable<int> marcadorchegada { get; set; }

        public Nullable<int> diferencamarcador { get; set; }

        public Nullable<int> trajeto { get; set; }

        /// <summary>
        /// rota is capped at 3 characters, so a 4-character value fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string rota { get; set; }

        /// <summary>
        /// The totals are nullable decimals, so null stays distinct from 0.
        /// </summary>
        public Nullable<decimal> valortotalfrete { get; set; }

        public Nullable<decimal> valortotalpedagio { get; set; }

        public Nullable<decimal> valortotalcusto { get; set; }

        public Nullable<int> usuarioemissor { get; set; }

        public Nullable<int> situacao { get; set; }

        /// <summary>
        /// observacao has no StringLength, so no length is checked here; the same is true of
        /// observacaocancelamento below.
        /// </summary>
        public string observacao { get; set; }

        public Nullable<decimal> extensaopercorrida { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo situacaomdfe não foi definido.")]
        public int situacaomdfe { get; set; }

        /// <summary>
        /// dtcancelamento, observacaocancelamento and usuariocancelamento are independent nullable
        /// columns, and no rule here ties them together.
        /// </summary>
        public Nullable<System.DateTime> dtcancelamento { get; set; }

        public string observacaocancelamento { get; set; }

        public Nullable<int> usuariocancelamento { get; set; }

        public Nullable<int> semaforo { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo cargaexpressa não foi definido.")]
        public int cargaexpressa { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo quimico não foi definido.")]
        public int quimico { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo operacao não foi definido.")]
        public int operacao { get; set; }

        public Nullable<int> carga { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigogerenciadorarisco { get; set; }

        public Nullable<int> vinculogerenciadorarisco { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo ambienteintegracaogerenciadorarisco não foi definido.")]
        public int ambienteintegracaogerenciadorarisco { get; set; }

        public Nullable<decimal> m3totalmercadoria { get; set; }

        /// <summary>
        /// paisorigem and uforigem are capped at 3 characters and cidadeorigem at 65. The destino
        /// trio below uses the same limits.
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

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo gerenciamentoriscotipoemissao não foi definido.")]
        public int gerenciamentoriscotipoemissao { get; set; }

        public Nullable<int> usuarioresponsavelgerenciamentorisco { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoseguradora { get; set; }

        public Nullable<int> vinculoseguradora { get; set; }

        /// <summary>
        /// temperaturaminima and temperaturamaxima are both nullable, and no check here keeps the
        /// minimum at or below the maximum.
        /// </summary>
        public Nullable<decimal> temperaturaminima { get; set; }

        public Nullable<decimal> temperaturamaxima { get; set; }

        public Nullable<System.DateTime> dtemissao { get; set; }

        /// <summary>
        /// The mercadoria totals, like m3totalmercadoria above, are nullable decimals that this
        /// class stores exactly as given.
        /// </summary>
        public Nullable<decimal> valortotalmercadoria { get; set; }

        public Nullable<decimal> quantidadetotalmercadoria { get; set; }

        public Nullable<decimal> pesototalmercadoria { get; set; }

        public Nullable<decimal> pesototalbrutomercadoria { get; set; }

        public Nullable<decimal> pesototalcubadomercadoria { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// The empty constructor leaves every string null, every Nullable null and every plain int
        /// 0, so the Required ints pass validation even when unset.
        /// </summary>
        public transporte()
        {
        }
        #endregion
    }
}
