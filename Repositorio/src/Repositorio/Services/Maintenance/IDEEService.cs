namespace Repositorio.Services.Maintenance
{
    /// <summary>
    /// Parâmetros do serviço IDEEService (DrareTro.ConsultarImportarDocumento), lidos do appSettings do programa
    /// (chave = nome do membro).
    /// </summary>
    public class IDEEService : ParametroSistemaBase
    {
        #region Propriedades
        /// <summary>Liga o laço de pedidos e coletas do CYVELOR (desligado, os laços do IntechLog e do CYVELOR param após uma passada).</summary>
        public bool HabilitarIntegracaoCYVELOR { get; set; }
        /// <summary>Minutos entre as passadas do envio ao IntechLog.</summary>
        public int TempoPadraoProcessamentoIntechLog { get; set; }
        /// <summary>Minutos entre as passadas da integração CYVELOR.</summary>
        public int TempoPadraoProcessamentoCYVELOR { get; set; }
        /// <summary>Endereço do serviço de pedidos do CYVELOR.</summary>
        public string UrlIntegracaoCYVELOR { get; set; }
        /// <summary>Liga o laço de importação dos XML de terceiros pela MultiCTe (desligado, o laço para após uma passada).</summary>
        public bool HabilitarImportacaoMULTICTE { get; set; }
        /// <summary>Minutos entre as passadas da importação MultiCTe.</summary>
        public int TempoPadraoProcessamentoMULTICTE { get; set; }
        /// <summary>Milissegundos.</summary>
        public int TimeOutClientWebService { get; set; }
        #endregion Propriedades

        public IDEEService(string pEventoWindowsLog, string pEventoWindowsFonte)
            : base(pEventoWindowsLog, pEventoWindowsFonte)
        {
            // Both integrations stay off unless their key is set, so by default each loop makes a
            // single pass.
            HabilitarIntegracaoCYVELOR = Ler("HabilitarIntegracaoCYVELOR", false);
            // Intervals are in minutes: 5 for IntechLog and CYVELOR, 60 for MultiCTe.
            TempoPadraoProcessamentoIntechLog = Ler("TempoPadraoProcessamentoIntechLog", 5);
            TempoPadraoProcessamentoCYVELOR = Ler("TempoPadraoProcessamentoCYVELOR", 5);
            // Without the key the URL is null; nothing here checks it before use.
            UrlIntegracaoCYVELOR = Ler<string>("UrlIntegracaoCYVELOR", null);
            HabilitarImportacaoMULTICTE = Ler("HabilitarImportacaoMULTICTE", false);
            TempoPadraoProcessamentoMULTICTE = Ler("TempoPadraoProcessamentoMULTICTE", 60);
            // The default of 600000 ms is 10 minutes.
            TimeOutClientWebService = Ler("TimeOutClientWebService", 600000);
        }
    }
}
