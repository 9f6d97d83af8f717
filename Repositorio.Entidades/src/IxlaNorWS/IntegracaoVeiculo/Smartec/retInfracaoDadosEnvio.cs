/*
 * Input data for an infração lookup: Renavam, Ait, Cnh, Nome, DataPesquisa, Tipo and Token, all
 * strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    public class retInfracaoDadosEnvio
    {
        public string Renavam { get; set; }

        public string Ait { get; set; }

        public string Cnh { get; set; }

        public string Nome { get; set; }

        public string DataPesquisa { get; set; }

        public string Tipo { get; set; }

        public string Token { get; set; }
    }
}
