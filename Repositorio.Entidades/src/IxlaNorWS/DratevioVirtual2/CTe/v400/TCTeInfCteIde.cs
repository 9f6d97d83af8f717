/*
 * Identification block: codes, series and number, emission data, municipalities and taker. Enum
 * properties are always written, with their first member when unset, while strings are written
 * only when non-null.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Identificação do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteIde
    {
        public TCodUfIBGE cUF { get; set; }

        public string cCT { get; set; }

        public string CFOP { get; set; }

        public string natOp { get; set; }

        public TModCT mod { get; set; }

        public string serie { get; set; }

        public string nCT { get; set; }

        /// <summary>
        /// dhEmi is a plain string, so the caller formats the date and time, and nothing here
        /// checks it.
        /// </summary>
        public string dhEmi { get; set; }

        public TCTeInfCteIdeTpImp tpImp { get; set; }

        public TCTeInfCteIdeTpEmis tpEmis { get; set; }

        public string cDV { get; set; }

        public TAmb tpAmb { get; set; }

        public TFinCTe tpCTe { get; set; }

        public TProcEmi procEmi { get; set; }

        public string verProc { get; set; }

        public TCTeInfCteIdeIndGlobalizado indGlobalizado { get; set; }

        /// <summary>
        /// indGlobalizado is written only while this flag is true, so setting the enum alone leaves
        /// it out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool indGlobalizadoSpecified { get; set; }

        public string cMunEnv { get; set; }

        public string xMunEnv { get; set; }

        public TUf UFEnv { get; set; }

        public TModTransp modal { get; set; }

        public TCTeInfCteIdeTpServ tpServ { get; set; }

        public string cMunIni { get; set; }

        public string xMunIni { get; set; }

        public TUf UFIni { get; set; }

        public string cMunFim { get; set; }

        public string xMunFim { get; set; }

        public TUf UFFim { get; set; }

        public TCTeInfCteIdeRetira retira { get; set; }

        public TCTeInfCteIdeIndIEToma indIEToma { get; set; }

        /// <summary>
        /// Item holds a TCTeInfCteIdeToma3 or a TCTeInfCteIdeToma4, written as toma3 or toma4
        /// according to its runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElement("toma3", typeof(TCTeInfCteIdeToma3))]
        [System.Xml.Serialization.XmlElement("toma4", typeof(TCTeInfCteIdeToma4))]
        public object Item { get; set; }
    }
}
