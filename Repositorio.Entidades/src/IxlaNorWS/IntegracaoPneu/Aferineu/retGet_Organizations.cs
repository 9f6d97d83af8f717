/*
 * Reply listing organizations, each with its eid, name and logo text.
 */
using System.Collections.Generic;
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retGetOrganizations
    {
        public List<retGetOrganizationsOrganizations> organizations { get; set; }
    }
    public class retGetOrganizationsOrganizations
    {
        public string eid { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
    }
}
