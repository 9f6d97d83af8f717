using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Repositorio.Util;

namespace Repositorio.Services.TaltaRix
{
    /// <summary>
    /// Núcleo do serviço TaltaRix: estado lido pelas partes da classe, início e parada dos laços.
    /// </summary>
    public partial class TaltaRix
    {
        #region Propriedades
        /// <summary>
        /// Volatile, so a write from one thread is seen by reads on other threads without a cached
        /// copy.
        /// </summary>
        public volatile bool bNonStop;
        public string EventoWindowsLog;
        public string EventoWindowsFonte;
        public global::Repositorio.Services.Maintenance.TaltaRix ParametroSistema;
        public string cUrlIxlaNorWS;
        public int qtdEmailsEnviadosHora;
        public List<ControleExecucaoThread> ControleExecucaoThreadProcessarImportacao = new List<ControleExecucaoThread>();
        private readonly ControleLacos _Lacos = new ControleLacos();
        #endregion Propriedades

        public class ControleExecucaoThread
        {
            public Thread thrd { get; set; }
            public string processo { get; set; }
            public string controle { get; set; }
        }

        /// <summary>
        /// Ações de fnc_exportacaoarquivo_processar_removerarquivo(acao, dias).
        /// </summary>
        public enum enumAcaoRemoverArquivo
        {
            Exportacaoarquivo_arquivobinario_Enviados_Com_Sucesso = 1,
            Exportacaoarquivo_arquivobinario_Com_Erro = 2,
            Preexportacaoarquivo_composicao_arquivo_Com_Erro = 3
        }

        public TaltaRix(string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            ParametroSistema = new global::Repositorio.Services.Maintenance.TaltaRix(pEventoWindowsLog, pEventoWindowsFonte);
            // This is copied only once. ProcessarEnviarDiretorio reads this field, not
            // ParametroSistema, and uses it as a URL prefix.
            cUrlIxlaNorWS = ParametroSistema.UrlIxlaNorWS;
        }

        #region Início e parada
        /// <summary>
        /// Liga o serviço: uma thread por laço ExecutarProcedimento*.
        /// </summary>
        public void Iniciar()
        {
            // Set before the threads start, so none of them can read a false left by an earlier
            // Parar.
            bNonStop = true;
            _Lacos.Iniciar(
                ExecutarProcedimentoProcessarImportacao,
                ExecutarProcedimentoProcessarIntegrarCadastroGlobus,
                ExecutarProcedimentoProcessarLatromiLogins,
                ExecutarProcedimentoProcessarQuery,
                ExecutarProcedimentoRemoverArquivoAntigo,
                ExecutarProcedimentoProcessarVerificarLicenca,
                ExecutarProcedimentoProcessarExportacaoArquivo,
                ExecutarProcedimentoProcessarExportacaoDocumento);
        }

        /// <summary>
        /// Pede a parada dos laços e espera, até o tempo dado, os que estão em execução.
        /// </summary>
        public void Parar(int pEsperaMilissegundos = 5000)
        {
            // Cleared before waiting, so the loops can see the stop request while Parar waits on
            // them.
            bNonStop = false;
            _Lacos.Parar(pEsperaMilissegundos);
        }
        #endregion Início e parada

        /// <summary>
        /// Tempo de espera em milissegundos: pTempoMinutos, ou pPadraoMinutos quando o parâmetro não foi informado.
        /// </summary>
        public int BuscaTempoPadrao(int pTempoMinutos, int pPadraoMinutos)
        {
            // Zero or negative minutes fall back to the default, and 5 gives 5 * 60 * 1000 =
            // 300000 ms. Above 35791 minutes the product no longer fits in an int.
            return (pTempoMinutos > 0 ? pTempoMinutos : pPadraoMinutos) * 60 * 1000;
        }
    }
}
