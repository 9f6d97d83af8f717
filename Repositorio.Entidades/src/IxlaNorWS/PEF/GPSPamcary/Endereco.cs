/*
 * Address with street, an int house number, complement, district, Cidade and CEP.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Endereco
    {
        public string logradouro { get; set; }
        public int numero { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public Cidade cidade { get; set; }
        public string cep { get; set; }

        public Endereco()
        {
            // cidade starts as an empty Cidade, so its fields can be set in place.
            cidade = new Cidade();
        }
    }
}
