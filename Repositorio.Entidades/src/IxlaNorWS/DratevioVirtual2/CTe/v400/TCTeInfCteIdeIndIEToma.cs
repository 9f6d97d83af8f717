namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Indicador da IE do tomador: 1 contribuinte, 2 isento, 9 não contribuinte.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeIndIEToma
    {
        /// <summary>
        /// Numeric casts do not give the XML code: Item9 has underlying value 2.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("1")]
        Item1,
        [System.Xml.Serialization.XmlEnum("2")]
        Item2,
        [System.Xml.Serialization.XmlEnum("9")]
        Item9
    }
}
