namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Indica contribuinte do Simples Nacional.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TImpICMSSNIndSN
    {
        /// <summary>
        /// This is the only member and the default, so "1" always appears.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("1")]
        Item1
    }
}
