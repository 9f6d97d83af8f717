using Repositorio.Services.Maintenance.Enums;

namespace Repositorio.Services.Maintenance
{
    /// <summary>
    /// Parâmetros do serviço GerarDocumentoAutomatico (appSettings do programa, chave = nome do membro).
    /// </summary>
    public class GerarDocumentoAutomatico : ParametroSistemaBase
    {
        #region Propriedades
        public enuCodigoServico CodigoServico { get; private set; }
        public bool ProcessarGerarProgramacaoEmbarque { get; set; }
        /// <summary>Segundos entre as passadas do laço de geração das programações de embarque.</summary>
        public int TempoPadraoProcessamentoDocumentoAutomatico { get; set; }
        /// <summary>Tentativas de emissão (gerardocumentoautomatico_controleemissao) após as quais o registro não é mais processado.</summary>
        public int QtdTentativaEmissao { get; set; }
        #endregion Propriedades

        public GerarDocumentoAutomatico(string pEventoWindowsLog, string pEventoWindowsFonte)
            : base(pEventoWindowsLog, pEventoWindowsFonte)
        {
            // The code is fixed here and has a private setter, so this parameter set always
            // reports this service.
            CodigoServico = enuCodigoServico.GerarDocumentoAutomatico;
            // If a key is absent: processing is on, passes are 60 seconds apart, and emission is
            // tried 3 times.
            ProcessarGerarProgramacaoEmbarque = Ler("ProcessarGerarProgramacaoEmbarque", true);
            TempoPadraoProcessamentoDocumentoAutomatico = Ler("TempoPadraoProcessamentoDocumentoAutomatico", 60);
            QtdTentativaEmissao = Ler("QtdTentativaEmissao", 3);
        }
    }
}
