namespace Repositorio.Services.WS.Drateviovirtual2 {
    using System.Xml.Serialization;

    /// <summary>
    /// Retorno do EDIWS para envio de lote ou documento e consulta de recibo.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoDrateVioVirtual2 {

        public SituacaoProcessamento SituacaoProcessamento { get; set; }

        public string Mensagem { get; set; }

        /// <summary>
        /// This stays 0 when the reply has no receipt number, and SituacaoProcessamento likewise
        /// falls back to Item1.
        /// </summary>
        public long NumeroRecibo { get; set; }
    }
}
