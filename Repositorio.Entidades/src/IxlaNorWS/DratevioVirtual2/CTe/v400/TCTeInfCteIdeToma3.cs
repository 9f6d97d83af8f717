namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tomador do serviço: remetente, expedidor, recebedor ou destinatário.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteIdeToma3
    {
        /// <summary>
        /// This is a required choice; a default toma serializes as 0, the remetente.
        /// </summary>
        public TCTeInfCteIdeToma3Toma toma { get; set; }
    }
}
