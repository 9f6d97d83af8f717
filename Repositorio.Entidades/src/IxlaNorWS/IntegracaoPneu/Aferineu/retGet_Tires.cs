/*
 * Reply listing tires. Each tire has an eid, number, DOT, grooves, lib and four sulco readings,
 * plus a nested organization, a vehicle with its type, a status and a position. Every reading is a
 * string here, whereas the collect reply holds the same readings as nullable decimals.
 */
using System.Collections.Generic;
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retGetTires
    {
        public List<retGetTiresTires> tires { get; set; }
    }

    public class retGetTiresTires
    {
        public string eid { get; set; }
        public string number { get; set; }
        public string lib { get; set; }
        public string sulcoone { get; set; }
        public string sulcotwo { get; set; }
        public string dot { get; set; }
        public string grooves { get; set; }
        public string sulcotree { get; set; }
        public string sulcofour { get; set; }
        public retGetTiresTiresOrganization organization { get; set; }
        public retGetTiresTiresCar car { get; set; }
        public retGetTiresTiresStatus tire_status { get; set; }
        public retGetTiresTiresPosition position { get; set; }

    }
    public class retGetTiresTiresOrganization 
    {
        public string eid { get; set; }
        public string name { get; set; }

    }
    public class retGetTiresTiresCar 
    {
        public string eid { get; set; }
        public string plate { get; set; }
        public string prefix { get; set; }
        public retGetTiresTiresCarType car_type { get; set; }
    }
    public class retGetTiresTiresCarType 
    {
        public string eid { get; set; }
        public string description { get; set; }
        public string traccion { get; set; }
        /// <summary>
        /// total_tires is a plain int, so a missing value reads 0, unlike the nullable total_tires
        /// in the other reply classes.
        /// </summary>
        public int total_tires { get; set; }
    }
    public class retGetTiresTiresStatus 
    {
        /// <summary>
        /// The status eid is a string here, while retGetCollectscollectsTireStatus uses an int.
        /// </summary>
        public string eid { get; set; }
        public string description { get; set; }
    
    }
    public class retGetTiresTiresPosition 
    {
        /// <summary>
        /// A plain int, so a tire without a position reads 0.
        /// </summary>
        public int position { get; set; }
        public string description { get; set; }

    }
}
