/*
 * Phone split into DDD and number, both kept as strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Telefone
    {
        public string ddd { get; set; }
        public string numero { get; set; }
    }
}
