/*
 * Holds placa, numeroantena and codigocontarastreadora as strings and integrarposicionamentorastr
 * as an int that reads 0 when unset.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_rastreadora_veiculoretornar
    {
        public string placa { get; set; }
        public string numeroantena { get; set; }
        public string codigocontarastreadora { get; set; }
        public int integrarposicionamentorastr { get; set; }
    }
}
