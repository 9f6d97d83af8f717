namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Escolha entre CNPJ e CPF.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum ItemChoiceType3
    {
        /// <summary>
        /// XmlChoiceIdentifier matches member names to element names, so do not rename these.
        /// </summary>
        CNPJ,
        CPF
    }
}
