/*
 * Emitter block. Unlike the other parties, CNPJ is a plain element with no CPF choice, and CRT is
 * an enum, so it is always written.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Emitente do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteEmit
    {
        public string CNPJ { get; set; }

        public string IE { get; set; }

        public string IEST { get; set; }

        public string xNome { get; set; }

        public TEndeEmi enderEmit { get; set; }

        public TCRT CRT { get; set; }
    }
}
