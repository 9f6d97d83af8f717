/*
 * Holds the state read by the rest of ProcessamentoDocumentoEletronico: the event-log names and
 * the parameter object built in the constructor. It also renumbers documents that carry a
 * provisional number (zero or negative). The conhecimento, recibo and service-invoice variants all
 * call TrocarNumero, which runs raw SQL inside the caller's Transacao. Each variant then copies
 * the resulting number onto the entity in memory. The service-invoice variant also rewrites the
 * recibo rows that still point at the invoice's old number.
 */
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;

namespace Repositorio.Services.ProcessamentoDocumentoEletronico
{
    /// <summary>
    /// Núcleo de ProcessamentoDocumentoEletronico: estado lido pelas partes da classe e a troca do número provisório
    /// (não positivo) dos documentos gerados pelo rateio do recibo pelo próximo número da sua série.
    /// </summary>
    public partial class ProcessamentoDocumentoEletronico
    {
        #region Propriedades
        public string EventoWindowsLog;
        public string EventoWindowsFonte;
        /// <summary>
        /// Built once, in the constructor, with the same event-log names.
        /// </summary>
        public global::Repositorio.Services.Maintenance.GerarDocumentoAutomatico ParametroSistema;
        #endregion Propriedades

        /// <summary>
        /// Result of a renumbering. mensagem is filled on success too, describing the old and new
        /// number.
        /// </summary>
        public class retTrocarNumero
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
        }

        public ProcessamentoDocumentoEletronico(string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            ParametroSistema = new global::Repositorio.Services.Maintenance.GerarDocumentoAutomatico(pEventoWindowsLog, pEventoWindowsFonte);
        }

        #region Troca de número
        /// <summary>
        /// On failure _Numero comes back equal to the original number, so the write-back below
        /// leaves the entity unchanged.
        /// </summary>
        private retTrocarNumero trocarNumeroConhecimento(conhecimento pConhecimento, Transacao pTransacao, LogIncluir plog)
        {
            int _Numero;
            // The out value is always assigned, because TrocarNumero sets it before any early
            // return.
            var _Retorno = TrocarNumero(pTransacao, typeof(conhecimento), "conhecimento", pConhecimento.grupo, pConhecimento.empresa, pConhecimento.filial,
                                        pConhecimento.unidade, pConhecimento.diferenciadornumero, pConhecimento.serie, pConhecimento.numero, out _Numero);
            pConhecimento.numero = _Numero;
            return _Retorno;
        }

        private retTrocarNumero trocarNumeroRecibo(recibo pRecibo, Transacao pTransacao, LogIncluir plog)
        {
            int _Numero;
            var _Retorno = TrocarNumero(pTransacao, typeof(recibo), "recibo", pRecibo.grupo, pRecibo.empresa, pRecibo.filial,
                                        pRecibo.unidade, pRecibo.diferenciadornumero, pRecibo.serie, pRecibo.numero, out _Numero);
            pRecibo.numero = _Numero;
            return _Retorno;
        }

        /// <summary>Troca o número da nota fiscal de serviço e o do recibo que a referencia (numeronfse).</summary>
        private retTrocarNumero trocarNumeroNotaFiscalServico(notafiscalservico pNotaFiscalServico, Transacao pTransacao, LogIncluir plog)
        {
            int _Numero;
            // The invoice's own row is renumbered first, in the same transaction as the recibo
            // update below.
            var _Retorno = TrocarNumero(pTransacao, typeof(notafiscalservico), "nota fiscal de serviço", pNotaFiscalServico.grupo, pNotaFiscalServico.empresa,
                                        pNotaFiscalServico.filial, pNotaFiscalServico.unidade, pNotaFiscalServico.diferenciadornumero, pNotaFiscalServico.serie,
                                        pNotaFiscalServico.numero, out _Numero);
            // Recibos are touched only when the invoice got its new number, so a failure leaves
            // both tables as they were.
            if (!_Retorno.erro)
            {
                // This must run before the write-back below: it matches recibos on the old
                // provisional number (placeholder {7}). Overwriting the entity first would match
                // no rows. The invoice's filial, unidade, diferenciador and série are matched
                // against the recibo's nfse columns.
                pTransacao.getContext().Database.ExecuteSqlCommand(
                    "UPDATE public.recibo SET numeronfse = {0} WHERE grupo = {1} AND empresa = {2} AND filialnfse = {3} AND unidadenfse = {4} " +
                    "AND diferenciadornumeronfse = {5} AND serienfse = {6} AND numeronfse = {7}",
                    _Numero, pNotaFiscalServico.grupo, pNotaFiscalServico.empresa, pNotaFiscalServico.filial, pNotaFiscalServico.unidade,
                    pNotaFiscalServico.diferenciadornumero, pNotaFiscalServico.serie, pNotaFiscalServico.numero);
            }
            pNotaFiscalServico.numero = _Numero;
            return _Retorno;
        }

        /// <summary>
        /// Dá ao documento de número provisório (zero ou negativo) o número seguinte ao maior número definitivo da sua série
        /// (grupo, empresa, filial, unidade, diferenciador e série). pNovoNumero: o número que o documento ficou tendo.
        /// </summary>
        private static retTrocarNumero TrocarNumero(Transacao pTransacao, System.Type pEntidade, string pDescricao, int pGrupo, int pEmpresa, int pFilial,
                                                   int pUnidade, int pDiferenciador, int pSerie, int pNumero, out int pNovoNumero)
        {
            // Preset so every return path leaves the out value defined. It changes only after a
            // one-row update.
            pNovoNumero = pNumero;
            // Zero is treated as provisional. Only a positive number counts as definitive and is
            // refused.
            if (pNumero > 0)
                return new retTrocarNumero { erro = true, mensagem = string.Format("O(A) {0} {1} já possui numeração definitiva.", pDescricao, pNumero) };

            // The table name is the only text concatenated into the SQL. The {n} placeholders are
            // sent as query parameters by Entity Framework's SqlQuery and ExecuteSqlCommand.
            string _Tabela = Mapeamento.NomeTabela(pEntidade);
            // Identifies the series. The SELECT and the UPDATE both reuse it, so both use
            // placeholders {0} to {5} in the same argument order.
            string _Serie = " WHERE grupo = {0} AND empresa = {1} AND filial = {2} AND unidade = {3} AND diferenciadornumero = {4} AND serie = {5}";
            var _Database = pTransacao.getContext().Database;
            // The "numero > 0" filter keeps provisional rows out of the maximum. For example, if
            // the series holds 118, 120 and -5, the result is 121. A series with no definitive
            // numbers gives COALESCE(NULL, 0) + 1 = 1.
            int _Novo = _Database.SqlQuery<int>("SELECT COALESCE(MAX(numero), 0) + 1 FROM " + _Tabela + _Serie + " AND numero > 0",
                                                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie).First();
            // {6} is the new number and {7} the provisional one, appended after the six series
            // values. Exactly one row must change: zero rows (document gone) or several (same
            // provisional number repeated in the series) both count as an error.
            if (_Database.ExecuteSqlCommand("UPDATE " + _Tabela + " SET numero = {6}" + _Serie + " AND numero = {7}",
                                            pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, _Novo, pNumero) != 1)
                return new retTrocarNumero { erro = true, mensagem = string.Format("Não foi possível trocar o número do(a) {0} {1}.", pDescricao, pNumero) };

            // Reached only after a one-row update. For example, -5 becomes 121 and the message
            // reports both.
            pNovoNumero = _Novo;
            return new retTrocarNumero { erro = false, mensagem = string.Format("O(A) {0} {1} recebeu o número {2}.", pDescricao, pNumero, _Novo) };
        }
        #endregion Troca de número
    }
}
