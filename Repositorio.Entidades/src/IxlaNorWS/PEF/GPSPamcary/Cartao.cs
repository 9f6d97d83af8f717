/*
 * Payment card data: card number, its Portador, and the company's CNPJ, name and RNTRC.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Cartao
    {
        public string numero { get; set; }
        public Portador portador { get; set; }
        public string empresacnpj { get; set; }
        public string empresanome { get; set; }
        public string empresarntrc { get; set; }
    }
}
