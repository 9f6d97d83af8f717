/*
 * Main CT-e data block, serialized inside TCTe with versao and Id as attributes. Each section is a
 * typed child, and sections left null are not written.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Informações do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCte
    {
        public TCTeInfCteIde ide { get; set; }

        public TCTeInfCteCompl compl { get; set; }

        public TCTeInfCteEmit emit { get; set; }

        public TCTeInfCteRem rem { get; set; }

        public TCTeInfCteExped exped { get; set; }

        public TCTeInfCteReceb receb { get; set; }

        public TCTeInfCteDest dest { get; set; }

        public TCTeInfCteVPrest vPrest { get; set; }

        public TCTeInfCteImp imp { get; set; }

        /// <summary>
        /// Item holds either an infCTeNorm or an infCteComp. The serializer picks the element name
        /// from the runtime type, so assign only one of those two types.
        /// </summary>
        [System.Xml.Serialization.XmlElement("infCTeNorm", typeof(TCTeInfCteInfCTeNorm))]
        [System.Xml.Serialization.XmlElement("infCteComp", typeof(TCTeInfCteInfCteComp))]
        public object Item { get; set; }

        /// <summary>
        /// Each list entry becomes its own autXML element, with no wrapper element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElement("autXML")]
        public System.Collections.Generic.List<TCTeInfCteAutXML> autXML { get; set; }

        public TCTeInfCteInfRespTec infRespTec { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string versao { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string Id { get; set; }
    }
}
