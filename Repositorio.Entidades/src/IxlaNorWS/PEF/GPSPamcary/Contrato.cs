/*
 * Contract identified only by a long number; envInserirViagem creates one empty.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Contrato
    {
        public long numero { get; set; }
    }
}
