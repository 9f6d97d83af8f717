/*
 * Request body for creating a tire: number, DOT, grooves, and references by eid to its
 * organization, vehicle, status and model, plus a position. Each reference is a small wrapper
 * class holding one value.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class envPostTires
    {
        public string number { get; set; }
        public envPostTiresOrganization organization { get; set; }
        public envPostTiresCar car { get; set; }
        public envPostTiresTire_Status tire_status { get; set; }
        public envPostTiresTire_Model tire_model { get; set; }
        public envPostTiresPosition position { get; set; }
        public string dot { get; set; }
        /// <summary>
        /// grooves is text, not a number.
        /// </summary>
        public string grooves { get; set; }


    }

    public class envPostTiresOrganization
    {
        public string eid { get; set; }
    }
    public class envPostTiresCar
    {
        public string eid { get; set; }
    }
    public class envPostTiresTire_Status
    {
        public string eid { get; set; }
    }
    public class envPostTiresTire_Model
    {
        public string eid { get; set; }
    }
    /// <summary>
    /// position is a string here, while the reply classes hold position as an int.
    /// </summary>
    public class envPostTiresPosition
    {
        public string position { get; set; }
    }
}
