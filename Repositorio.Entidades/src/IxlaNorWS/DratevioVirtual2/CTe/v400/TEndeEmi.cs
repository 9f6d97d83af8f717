/*
 * Maps the issuer address as strings plus a UF typed TUF_sem_EX, in declaration order.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Endereço do emitente.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TEndeEmi
    {
        public string xLgr { get; set; }

        public string nro { get; set; }

        public string xCpl { get; set; }

        public string xBairro { get; set; }

        public string cMun { get; set; }

        public string xMun { get; set; }

        public string CEP { get; set; }

        /// <summary>
        /// Unlike TEndereco, this address has no country fields and uses TUF_sem_EX for UF.
        /// </summary>
        public TUF_sem_EX UF { get; set; }
    }
}
