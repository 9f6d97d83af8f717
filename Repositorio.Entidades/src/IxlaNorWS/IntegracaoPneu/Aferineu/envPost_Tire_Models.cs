/*
 * Request body for creating a tire model: its name and a reference to its brand by eid.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class envPostTire_Models
    {
        public string name { get; set; }
        public envPostTire_ModelsTire_Brand tire_brand { get; set; }
    }

    /// <summary>
    /// Only the brand's eid is sent, not its name.
    /// </summary>
    public class envPostTire_ModelsTire_Brand
    {
        public string eid { get; set; }
    }
}
