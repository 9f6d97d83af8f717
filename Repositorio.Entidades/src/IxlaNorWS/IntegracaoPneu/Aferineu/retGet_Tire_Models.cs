/*
 * Reply listing tire models, each with an eid, a name, and a nested brand holding the brand's eid
 * and name.
 */
using System.Collections.Generic;
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retGetTireModels
    {
        public List<retGetTireModelsTireModels> tireModels { get; set; }
    }
    public class retGetTireModelsTireModels
    {
        public string eid { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The create request sends only the brand eid, but this reply also returns the brand name.
        /// </summary>
        public retGetTireModelsTireModelsTireBrands tire_brand { get; set; }
    }
    public class retGetTireModelsTireModelsTireBrands
    {
        public string eid { get; set; }
        public string name { get; set; }
    }
}
