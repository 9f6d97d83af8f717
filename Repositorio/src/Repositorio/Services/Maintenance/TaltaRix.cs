/*
 * Holds the settings of the TaltaRix service. The constructor fills each property through Ler,
 * which reads the program's appSettings under a literal key equal to the property name and falls
 * back to the given default when the key is missing or blank. Renaming a property does not rename
 * its key. A present but malformed number makes Convert.ChangeType throw, so the object is never
 * built.
 */
namespace Repositorio.Services.Maintenance
{
    /// <summary>
    /// Parâmetros do serviço TaltaRix (appSettings do programa, chave = nome do membro).
    /// </summary>
    public class TaltaRix : ParametroSistemaBase
    {
        #region Propriedades
        /// <summary>Minutos entre as passadas do laço de importação.</summary>
        public int TempoPadraoProcessamento { get; set; }
        /// <summary>
        /// Default 1 when the key is absent.
        /// </summary>
        public int DiaAnteriorProcessarDocumento { get; set; }

        /// <summary>
        /// Default on. Any value other than "1", "true" or "S" (case-insensitive) reads as false.
        /// </summary>
        public bool ProcessarIntegrarCadastroGlobus { get; set; }
        /// <summary>Horas entre as passadas da integração de cadastros com o Globus.</summary>
        public int TempoPadraoProcessamentoCadastroGlobus { get; set; }
        /// <summary>Endereço do serviço de cadastro de pessoas do Globus.</summary>
        public string UrlIntegracaoGlobus { get; set; }

        /// <summary>
        /// Default on.
        /// </summary>
        public bool ProcessarLatromiLogins { get; set; }

        /// <summary>
        /// Default on.
        /// </summary>
        public bool ProcessarRemoverArquivosAntigos { get; set; }
        /// <summary>Horas entre as passadas da remoção de arquivos antigos.</summary>
        public int TempoPadraoProcessamentoRemocaoArquivos { get; set; }
        /// <summary>
        /// Default 90 when the key is absent.
        /// </summary>
        public int DiaAnteriorRemoverArquivo { get; set; }

        public bool ProcessarExportacaoArquivo { get; set; }
        /// <summary>Minutos entre as passadas da exportação de arquivos.</summary>
        public int TempoPadraoProcessamentoExportacaoArquivo { get; set; }

        public bool ProcessarExportacaoDocumento { get; set; }
        /// <summary>Minutos entre as passadas da geração de documentos de exportação.</summary>
        public int TempoPadraoProcessamentoExportacaoDocumento { get; set; }

        /// <summary>
        /// Default off.
        /// </summary>
        public bool VerificarEmailRemetente { get; set; }
        public bool PermitirEmailRetornoComoRemetente { get; set; }
        /// <summary>
        /// Default off.
        /// </summary>
        public bool UsarUploadFTPWinSCP { get; set; }
        /// <summary>Segundos.</summary>
        public int TimeOutPelvivioWebRPTConsultaLatromi { get; set; }
        /// <summary>
        /// Default null, so callers see null rather than an empty string when the key is missing.
        /// </summary>
        public string UrlIxlaNorWS { get; set; }
        /// <summary>
        /// Default off. The name is kept in lower case because it is also the appSettings key.
        /// </summary>
        public bool logDebug { get; set; }
        #endregion Propriedades

        public TaltaRix(string pEventoWindowsLog, string pEventoWindowsFonte)
            : base(pEventoWindowsLog, pEventoWindowsFonte)
        {
            // Every default below applies only to a missing or whitespace value. A value such as
            // "1 " is trimmed first, so it reads as 1.
            TempoPadraoProcessamento = Ler("TempoPadraoProcessamento", 1);
            DiaAnteriorProcessarDocumento = Ler("DiaAnteriorProcessarDocumento", 1);
            // A typo such as "yes" reads as false even though the default is true, because Ler
            // turns on only "1", "true" or "S".
            ProcessarIntegrarCadastroGlobus = Ler("ProcessarIntegrarCadastroGlobus", true);
            TempoPadraoProcessamentoCadastroGlobus = Ler("TempoPadraoProcessamentoCadastroGlobus", 1);
            // The type argument is explicit because a bare null gives Ler nothing to infer T from.
            // A present value is trimmed before it is stored.
            UrlIntegracaoGlobus = Ler<string>("UrlIntegracaoGlobus", null);
            ProcessarLatromiLogins = Ler("ProcessarLatromiLogins", true);
            ProcessarRemoverArquivosAntigos = Ler("ProcessarRemoverArquivosAntigos", true);
            // For example, an absent key gives 24 and "48" gives 48.
            TempoPadraoProcessamentoRemocaoArquivos = Ler("TempoPadraoProcessamentoRemocaoArquivos", 24);
            DiaAnteriorRemoverArquivo = Ler("DiaAnteriorRemoverArquivo", 90);
            ProcessarExportacaoArquivo = Ler("ProcessarExportacaoArquivo", true);
            TempoPadraoProcessamentoExportacaoArquivo = Ler("TempoPadraoProcessamentoExportacaoArquivo", 1);
            ProcessarExportacaoDocumento = Ler("ProcessarExportacaoDocumento", true);
            TempoPadraoProcessamentoExportacaoDocumento = Ler("TempoPadraoProcessamentoExportacaoDocumento", 1);
            VerificarEmailRemetente = Ler("VerificarEmailRemetente", false);
            PermitirEmailRetornoComoRemetente = Ler("PermitirEmailRetornoComoRemetente", false);
            UsarUploadFTPWinSCP = Ler("UsarUploadFTPWinSCP", false);
            // Seconds, default 60. "abc" here throws instead of using the default.
            TimeOutPelvivioWebRPTConsultaLatromi = Ler("TimeOutPelvivioWebRPTConsultaLatromi", 60);
            UrlIxlaNorWS = Ler<string>("UrlIxlaNorWS", null);
            logDebug = Ler("logDebug", false);
        }
    }
}
