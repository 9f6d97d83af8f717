/*
 * Reply listing tire measurement collects. Each collect has its eid, lib, calibragem and four
 * sulco readings as nullable decimals, a creation time as text, and nested organization, user,
 * vehicle, tire and position objects. The vehicle nests its type, and the tire nests status and
 * model, which nests the brand. Every nested object is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retGetCollects
    {
        public List<retGetCollectscollects> collects { get; set; }
    }
    public class retGetCollectscollects
    {
        public string eid { get; set; }
        /// <summary>
        /// Nullable, so a reading absent from a collect stays null and does not read 0.
        /// </summary>
        public Nullable<decimal> lib { get; set; }
        public Nullable<decimal> calibragem { get; set; }
        public Nullable<decimal> sulcoone { get; set; }
        public Nullable<decimal> sulcotwo { get; set; }
        public Nullable<decimal> sulcotree { get; set; }
        public Nullable<decimal> sulcofour { get; set; }
        /// <summary>
        /// created_at stays a string, and no date parsing happens in this class.
        /// </summary>
        public string created_at { get; set; }
        public retGetCollectscollectsOrganization organization { get; set; }
        public retGetCollectscollectsUser user { get; set; }
        public retGetCollectscollectsCar car { get; set; }
        public retGetCollectscollectsTire tire { get; set; }
        public retGetCollectscollectsPosition position { get; set; }
    }

    public class retGetCollectscollectsOrganization 
    {
        public string eid { get; set; }
        public string name { get; set; }
    }
    public class retGetCollectscollectsUser 
    {
        public string eid { get; set; }
        public string user_name { get; set; }
    }
    public class retGetCollectscollectsCar 
    {
        public string eid { get; set; }
        public string plate{ get; set; }
        public string prefix { get; set; }
        public retGetCollectscollectsCarType car_type { get; set; }

    }
    public class retGetCollectscollectsCarType
    {
        public string eid { get; set; }
        public string description { get; set; }
        public string traccion { get; set; }
        /// <summary>
        /// total_tires is int? here, but a plain int in retGetTiresTiresCarType.
        /// </summary>
        public Nullable<int> total_tires { get; set; }

    }
    public class retGetCollectscollectsTire
    {
        public string eid { get; set; }
        public string number { get; set; }
        public retGetCollectscollectsTireStatus tire_status { get; set; }
        public retGetCollectscollectsTireModel tire_model { get; set; }

    }
    public class retGetCollectscollectsTireStatus
    {
        /// <summary>
        /// The status eid is an int here, while the other eids in this file are strings.
        /// </summary>
        public int eid { get; set; }
        public string description { get; set; }

    }
    public class retGetCollectscollectsTireModel
    {
        public string eid { get; set; }
        public string name { get; set; }
        public retGetCollectscollectsTireModelTireBrand tire_brand { get; set; }

    }
    public class retGetCollectscollectsTireModelTireBrand
    {
        public string eid { get; set; }
        public string name { get; set; }

    }

    public class retGetCollectscollectsPosition
    {
        /// <summary>
        /// position is int? here, so a collect without a position keeps null.
        /// </summary>
        public Nullable<int> position { get; set; }
        public string description { get; set; }

    }
}
