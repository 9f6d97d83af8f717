/*
 * Request body for creating a tire brand; it carries only the name.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu
{
    public class envPostTire_Brands
    {
        public string name { get; set; }
    }
}
