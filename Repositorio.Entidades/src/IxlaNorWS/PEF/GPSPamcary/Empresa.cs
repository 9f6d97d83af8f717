/*
 * Company given by CNPJ and name; Favorecido creates one empty.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Empresa
    {
        public string cnpj { get; set; }
        public string nome { get; set; }
    }
}
