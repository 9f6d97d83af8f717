/*
 * Shape of a JSON coleta send: a wrapper holding one ColetaJson, whose fields cover remetente,
 * transportadora, motorista, schedule, destinatário address, cargo measures and embarcador, all as
 * strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Coleta
{
    public class JsonEnvioColeta
    {
        /// <summary>
        /// This is a single object, not a list, so one send carries one coleta, unlike the cadastro
        /// batches.
        /// </summary>
        public ColetaJson coleta { get; set; }
    }

    public class ColetaJson
    {
        public string chaveDocumentos { get; set; }
        public string cnpjRemetente { get; set; }
        public string cnpjTransportadora { get; set; }
        public string cpfMotorista { get; set; }
        public string numeroPedidoColeta { get; set; }
        public string seriePedidoColeta { get; set; }
        /// <summary>
        /// Dates and times travel as separate strings that nothing here parses or checks, so their
        /// format is whatever the caller writes.
        /// </summary>
        public string dataColeta { get; set; }
        public string horaColeta { get; set; }
        public string horaInicialClienteColetar { get; set; }
        public string horaFinalClienteColetar { get; set; }
        public string especieMercadoria { get; set; }
        public string quantidade { get; set; }
        public string razaoDestinatario { get; set; }
        public string endercoDestinatario { get; set; }
        public string numeroDestinatario { get; set; }
        public string complementoDestinatario { get; set; }
        public string cidadeDestinatario { get; set; }
        public string ufDestinatario { get; set; }
        public string bairroDestinatario { get; set; }
        public string trajeto { get; set; }
        public string dataEntregaPrevista { get; set; }
        public string horaEntregaPrevista { get; set; }
        public string naturezaMercadoria { get; set; }
        /// <summary>
        /// Measures, weights and amounts are strings too, so decimal separators and units are set
        /// by the code that fills them, not by this class.
        /// </summary>
        public string metragemCubica { get; set; }
        public string peso { get; set; }
        public string pesoLiquido { get; set; }
        public string pesoCubado { get; set; }
        public string valorMercadoria { get; set; }
        public string qtdPallets { get; set; }
        public string qtdAjudantes { get; set; }
        public string nomeEmbarcador { get; set; }
        public string veiculoColeta { get; set; }
        public string codigoEmbarcador { get; set; }
    }
}
