namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Recebedor retira no aeroporto, filial, porto ou estação: 0 sim, 1 não.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeRetira
    {
        /// <summary>
        /// The underlying values match the XML digits here, but only the XmlEnum text is written.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        Item0,
        [System.Xml.Serialization.XmlEnum("1")]
        Item1
    }
}
