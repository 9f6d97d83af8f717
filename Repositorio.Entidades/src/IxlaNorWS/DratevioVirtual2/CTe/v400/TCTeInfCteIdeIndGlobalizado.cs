/*
 * Single-value flag serialized as "1". It appears only when indGlobalizadoSpecified is true in the
 * identification block.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CT-e globalizado.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeIndGlobalizado
    {
        [System.Xml.Serialization.XmlEnum("1")]
        Item1
    }
}
