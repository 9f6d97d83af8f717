namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Escolha do documento do tomador contribuinte.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum ItemChoiceType7
    {
        /// <summary>
        /// Names must match the choice element names exactly, including casing.
        /// </summary>
        refCte,
        refNF,
        refNFe
    }
}
