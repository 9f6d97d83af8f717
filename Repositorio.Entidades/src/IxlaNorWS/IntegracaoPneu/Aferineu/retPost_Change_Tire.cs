/*
 * Reply to a tire change, holding the resulting transfers in TireTransfers. Each transfer records
 * old and new vehicle type ids and positions as nullable ints, a creation time as text, the
 * organization, the old and new vehicles, the tire with its status and model, the reason, and the
 * transfer type. old_car and new_car share one class, so both sides carry the same fields.
 */
using System.Collections.Generic;
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retPostChangeTire 
    {
        /// <summary>
        /// TireTransfers is Pascal case while the other properties here are lower case, so any
        /// name-based mapping must match it under this exact name.
        /// </summary>
        public List<retPostChangeTireTransfers> TireTransfers { get; set; }
    }
    public class retPostChangeTireTransfers
    {
        public string eid { get; set; }
        /// <summary>
        /// These four ids and positions are nullable, so each one can stay null when the reply
        /// leaves it out.
        /// </summary>
        public int? old_car_type_id { get; set; }
        public int? old_tire_position { get; set; }
        public int? new_car_type_id { get; set; }
        public int? new_tire_position { get; set; }
        public string created_at { get; set; }
        public retPostChangeTireTransfersOrganization organization { get; set; }
        public retPostChangeTireTransfersCar old_car { get; set; }
        public retPostChangeTireTransfersCar new_car { get; set; }
        public retPostChangeTireTransfersTire tire { get; set; }
        public retPostChangeTireTransfersReason reason { get; set; }
        public retPostChangeTireTransfersTireTransferType tire_transfer_type { get; set; }
    }

    public class retPostChangeTireTransfersOrganization
    {
        public string eid { get; set; }
        public string name { get; set; }
    }
    public class retPostChangeTireTransfersCar
    {
        public string eid { get; set; }
        public string plate { get; set; }
        public string prefix { get; set; }
        public retPostChangeTireTransfersCarType car_type { get; set; }

    }
    public class retPostChangeTireTransfersCarType
    {
        public string eid { get; set; }
        public string description { get; set; }
        public string traccion { get; set; }
        public int? total_tires { get; set; }

    }
    public class retPostChangeTireTransfersTire
    {
        public string eid { get; set; }
        public string number { get; set; }
        public retPostChangeTireTransfersTireStatus tire_status { get; set; }
        public retPostChangeTireTransfersTireModel tire_model { get; set; }

    }
    public class retPostChangeTireTransfersTireStatus
    {
        /// <summary>
        /// The status eid is a string here, whereas retPostIncludeTireTireStatus uses an int.
        /// </summary>
        public string eid { get; set; }
        public string description { get; set; }
    }
    public class retPostChangeTireTransfersTireModel
    {
        public string eid { get; set; }
        public string name { get; set; }
        public retPostChangeTireTransfersTireModelTireBrand tire_brand { get; set; }
    }
    public class retPostChangeTireTransfersTireModelTireBrand
    {
        public string eid { get; set; }
        public string name { get; set; }
    }
    /// <summary>
    /// The reason eid is a string here, but an int in retPostIncludeTireReason.
    /// </summary>
    public class retPostChangeTireTransfersReason
    {
        public string eid { get; set; }
        public string description { get; set; }
    }
    public class retPostChangeTireTransfersTireTransferType
    {
        public string eid { get; set; }
        public string description { get; set; }
    }
}
