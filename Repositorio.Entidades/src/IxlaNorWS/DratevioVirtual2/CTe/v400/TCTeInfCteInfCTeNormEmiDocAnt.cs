/*
 * Maps the issuer of earlier transport documents: a CNPJ-or-CPF choice, IE, UF, name and a list of
 * document groups, serialized in declaration order.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Emissor dos documentos de transporte anteriores.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormEmiDocAnt
    {
        /// <summary>
        /// Both options are strings, so the runtime type cannot pick the element; ItemElementName
        /// decides whether Item is written as CNPJ or CPF.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElement("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public ItemChoiceType5 ItemElementName { get; set; }

        public string IE { get; set; }

        public TUf UF { get; set; }

        public string xNome { get; set; }

        [System.Xml.Serialization.XmlElement("idDocAnt")]
        public System.Collections.Generic.List<TCTeInfCteInfCTeNormEmiDocAntIdDocAnt> idDocAnt { get; set; }
    }
}
