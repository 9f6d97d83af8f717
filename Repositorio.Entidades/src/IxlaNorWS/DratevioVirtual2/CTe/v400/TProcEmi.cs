namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Processo de emissão: 0 aplicativo do contribuinte, 3 aplicativo do fisco.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TProcEmi
    {
        /// <summary>
        /// There is no "1" or "2": Item3 has underlying value 1, and (TProcEmi)3 is undefined.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        Item0,
        [System.Xml.Serialization.XmlEnum("3")]
        Item3
    }
}
