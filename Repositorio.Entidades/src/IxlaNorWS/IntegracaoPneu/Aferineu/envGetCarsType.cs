/*
 * Shapes for Aferineu lookups: car types with their tire positions, tire brands and tire discard
 * reasons. Each list is wrapped in its own container class, and items are keyed by a string eid.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class envGetCarsType
    {
        public List<envGetCarsTypeCarsTypes> carTypes { get; set; }
    }

    public class envGetCarsTypeCarsTypes
    {
        public string eid { get; set; }
        public string traccion { get; set; }
        public string description { get; set; }
        /// <summary>
        /// total_tires is a separate int that is not tied to the count of car_type_tires, and an
        /// absent value reads as 0.
        /// </summary>
        public int total_tires { get; set; }
        public List<envGetCarsTypeCarsTypesCarTypeTires> car_type_tires { get; set; }
    }

    public class envGetCarsTypeCarsTypesCarTypeTires
    {
        public int position { get; set; }
        public string description { get; set; }
    }

    public class envGetTireBrands
    {
        public List<envGetTireBrandsTireBrands> tireBrands { get; set; }
    }

    public class envGetTireBrandsTireBrands
    {
        public string eid { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Adds the discard-reason list to the members that retPages carries.
    /// </summary>
    public class retGetTireDiscardReasons : retPages
    {
        public List<retGetTireDiscardReasonsTireDiscardReasons> tireDiscardReasons { get; set; }
    }
    public class retGetTireDiscardReasonsTireDiscardReasons
    {
        public string eid { get; set; }
        public string description { get; set; }
    }
}
