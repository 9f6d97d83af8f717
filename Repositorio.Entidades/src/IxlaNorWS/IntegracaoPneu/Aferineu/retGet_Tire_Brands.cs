/*
 * Reply listing tire brands in tireBrands, each with an eid and a name.
 */
using System.Collections.Generic;
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retGetTireBrands
    {
        public List<retGetTireBrandsTireBrans> tireBrands { get; set; }
    }
    public class retGetTireBrandsTireBrans
    {
        public string eid { get; set; }
        public string name { get; set; }
    }
}
