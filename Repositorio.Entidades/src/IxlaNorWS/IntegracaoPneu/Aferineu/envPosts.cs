/*
 * Request bodies for Aferineu POST calls on cars, tire changes, tire inclusions, tire removals and
 * organizations. Each one is flat except envPostCars, which nests car_type as an object holding
 * only eid.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class envPostCars
    {
        public string plate { get; set; }
        public string kilometer { get; set; }
        public string prefix { get; set; }
        public envPostCarsCar_Type car_type { get; set; }
    }

    public class envPostCarsCar_Type
    {
        public string eid { get; set; }
    }

    public class envPostChangeTire
    {
        public string tire1 { get; set; }
        public string tire2 { get; set; }
        /// <summary>
        /// reason is an int, so leaving it unset sends 0.
        /// </summary>
        public int reason { get; set; }
    }

    public class envPostIncludeTire
    {
        public int position { get; set; }
        public int reason { get; set; }
    }

    public class envPostOrganizations
    {
        public string name { get; set; }
        public string logo { get; set; }
    }

    public class envPostRemoveTire
    {
        public int reason { get; set; }
    }

}
