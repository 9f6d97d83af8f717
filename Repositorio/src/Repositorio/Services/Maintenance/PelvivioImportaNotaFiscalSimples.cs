using Repositorio.Services.Maintenance.Enums;

namespace Repositorio.Services.Maintenance
{
    /// <summary>
    /// Parâmetros da importação EDI de notas simples e do seu laço (appSettings do programa, chave = nome do membro).
    /// </summary>
    public class PelvivioImportaNotaFiscalSimples : ParametroSistemaBase
    {
        #region Propriedades
        /// <summary>
        /// Fixed value, not read from the config file.
        /// </summary>
        public enuCodigoServico CodigoServico { get { return enuCodigoServico.PelvivioImportaNotaFiscalSImples; } }
        /// <summary>Liga o laço de importação EDI; desligado, o laço faz uma passada e para.</summary>
        public bool ProcessarImportacaoEdi { get; set; }
        /// <summary>Segundos entre as passadas do laço de importação EDI.</summary>
        public int TempoPadraoProcessamentoImportacaoEdi { get; set; }
        #endregion Propriedades

        /// <summary>
        /// Values are read once, here. Changing the config file affects only instances built
        /// afterwards.
        /// </summary>
        public PelvivioImportaNotaFiscalSimples(string pEventoWindowsLog, string pEventoWindowsFonte)
            : base(pEventoWindowsLog, pEventoWindowsFonte)
        {
            // A missing or blank key keeps the loop on.
            ProcessarImportacaoEdi = Ler("ProcessarImportacaoEdi", true);
            // A missing key gives 60 seconds between passes.
            TempoPadraoProcessamentoImportacaoEdi = Ler("TempoPadraoProcessamentoImportacaoEdi", 60);
        }
    }
}
