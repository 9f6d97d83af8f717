/*
 * Reply to including a tire: a single transfer record, not a list. It holds old and new vehicle
 * type ids and positions, the creation time, the organization, the old and new vehicles, the
 * acting user, the tire with its status and model, the reason, and the transfer type. It has the
 * same fields as each entry of retPostChangeTire, plus user.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class retPostIncludeTire 
    {
        public string eid { get; set; }
        public int? old_car_type_id { get; set; }
        public int? old_tire_position { get; set; }
        public int? new_car_type_id { get; set; }
        public int? new_tire_position { get; set; }
        public string created_at { get; set; }
        public retPostIncludeTireOrganization organization { get; set; }
        /// <summary>
        /// old_car and new_car share retPostIncludeTireCar, and either stays null when not set.
        /// </summary>
        public retPostIncludeTireCar old_car { get; set; }
        public retPostIncludeTireCar new_car { get; set; }
        /// <summary>
        /// Holds the user's eid and user_name; the change-tire reply has no such field.
        /// </summary>
        public retPostIncludeTireUser user { get; set; }
        public retPostIncludeTireTire tire { get; set; }
        public retPostIncludeTireReason reason { get; set; }
        public retPostIncludeTireTireTransferType tire_transfer_type { get; set; }

    }
    public class retPostIncludeTireOrganization 
    {
        public string eid { get; set; }
        public string name { get; set; }

    }
    public class retPostIncludeTireUser 
    {
        public string eid { get; set; }
        public string user_name { get; set; }
    }
    public class retPostIncludeTireCar 
    {
        public string eid { get; set; }
        public string plate { get; set; }
        public string prefix { get; set; }
        public retPostIncludeTireCarType car_type { get; set; }

    }
    public class retPostIncludeTireCarType 
    {
        public string eid { get; set; }
        public string description { get; set; }
        public string traccion { get; set; }
        public int? total_tires { get; set; }

    }
    public class retPostIncludeTireTire 
    {
        public string eid { get; set; }
        public string number { get; set; }
        public retPostIncludeTireTireStatus tire_status { get; set; }
        public retPostIncludeTireTireModel tire_model { get; set; }

    }
    public class retPostIncludeTireTireStatus 
    {
        /// <summary>
        /// An int eid, like the collect reply's tire status, unlike the string eid in the
        /// change-tire reply.
        /// </summary>
        public int eid { get; set; }
        public string description { get; set; }
    }
    public class retPostIncludeTireTireModel 
    {
        public string eid { get; set; }
        public string name { get; set; }
        public retPostIncludeTireTireModelTireBrand tire_brand { get; set; }
    }
    public class retPostIncludeTireTireModelTireBrand 
    {
        public string eid { get; set; }
        public string name { get; set; }

    }
    public class retPostIncludeTireReason 
    {
        /// <summary>
        /// An int eid, while the change-tire reason uses a string.
        /// </summary>
        public int eid { get; set; }
        public string description { get; set; }
    }
    public class retPostIncludeTireTireTransferType 
    {
        public string eid { get; set; }
        public string description { get; set; }
    }
}
