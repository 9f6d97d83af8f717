/*
 * UF codes for CT-e XML: the same 27 units as TUF_sem_EX plus EX, serialized by name in the CT-e
 * namespace.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Sigla da UF (EX = exterior).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TUf
    {
        AC,
        AL,
        AM,
        AP,
        BA,
        CE,
        DF,
        ES,
        GO,
        MA,
        MG,
        MS,
        MT,
        PA,
        PB,
        PE,
        PI,
        PR,
        RJ,
        RN,
        RO,
        RR,
        RS,
        SC,
        SE,
        SP,
        TO,
        /// <summary>
        /// EX is last, so it is 27 and every other member keeps the number it has in TUF_sem_EX.
        /// </summary>
        EX
    }
}
