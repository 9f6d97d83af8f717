namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CT-e de alteração de tomador.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteInfCTeNormInfCteSubIndAlteraToma
    {
        /// <summary>
        /// This is the only member, so only indAlteraTomaSpecified decides whether "1" appears.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("1")]
        Item1
    }
}
