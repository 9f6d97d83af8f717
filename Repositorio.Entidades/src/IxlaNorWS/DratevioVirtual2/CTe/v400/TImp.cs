/*
 * Holds one ICMS group in an object property whose runtime type picks the element name.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// ICMS do CT-e: um dos grupos de tributação.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TImp
    {
        /// <summary>
        /// Seven distinct types give seven element names. Null writes nothing, and an object of any
        /// other type fails serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ICMS00", typeof(TImpICMS00))]
        [System.Xml.Serialization.XmlElement("ICMS20", typeof(TImpICMS20))]
        [System.Xml.Serialization.XmlElement("ICMS45", typeof(TImpICMS45))]
        [System.Xml.Serialization.XmlElement("ICMS60", typeof(TImpICMS60))]
        [System.Xml.Serialization.XmlElement("ICMS90", typeof(TImpICMS90))]
        [System.Xml.Serialization.XmlElement("ICMSOutraUF", typeof(TImpICMSOutraUF))]
        [System.Xml.Serialization.XmlElement("ICMSSN", typeof(TImpICMSSN))]
        public object Item { get; set; }
    }
}
