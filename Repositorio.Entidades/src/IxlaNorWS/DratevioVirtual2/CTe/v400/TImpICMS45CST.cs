/*
 * Allows three CST codes; the default, Item40, writes "40" unless another is chosen.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CST 40, 41 ou 51.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TImpICMS45CST
    {
        [System.Xml.Serialization.XmlEnum("40")]
        Item40,
        [System.Xml.Serialization.XmlEnum("41")]
        Item41,
        /// <summary>
        /// The list jumps from 41 to 51, and any other code fails to read.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("51")]
        Item51
    }
}
