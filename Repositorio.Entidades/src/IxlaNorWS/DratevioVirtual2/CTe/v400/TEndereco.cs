/*
 * Maps a general address as strings, with UF typed TUf, and adds a country code and name.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Endereço.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TEndereco
    {
        public string xLgr { get; set; }

        public string nro { get; set; }

        public string xCpl { get; set; }

        public string xBairro { get; set; }

        public string cMun { get; set; }

        public string xMun { get; set; }

        public string CEP { get; set; }

        public TUf UF { get; set; }

        /// <summary>
        /// cPais and xPais are optional text: a null value omits its element.
        /// </summary>
        public string cPais { get; set; }

        public string xPais { get; set; }
    }
}
