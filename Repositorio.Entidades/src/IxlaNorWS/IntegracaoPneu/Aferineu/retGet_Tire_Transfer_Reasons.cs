/*
 * Reply listing tire transfer reasons, each with an eid and a description, plus page and pages
 * inherited from retPages.
 */
using System.Collections.Generic;
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retGetTireTransferReasons : retPages
    {
        public List<retGetTireTransferReasonsTireTransferReasons> tireTransferReasons { get; set; }
    }
    public class retGetTireTransferReasonsTireTransferReasons
    {
        public string eid { get; set; }
        public string description { get; set; }
    }
    /// <summary>
    /// Both counters are nullable, so a reply without paging leaves them null. Only
    /// retGetTireTransferReasons inherits this base here.
    /// </summary>
    public class retPages
    {
        public int? page { get; set; }
        public int? pages { get; set; }
    }
}
