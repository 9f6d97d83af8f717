/*
 * Pulls orders from the CYVELOR HTTP service into integracaocyvelor rows, then turns pending rows
 * into coletas. ProcessarIntegracaoCYVELOR_ImportarPedido walks every filial that has a CNPJ,
 * fetches that filial's order list and adds only order numbers not yet stored for it.
 * ProcessarIntegracaoCYVELOR_GerarColeta takes the rows whose numero is still null and runs
 * fnc_importarpedidocyvelor_processar on each. Both methods work on the caller's Transacao context
 * and report through the LogIncluir they are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.DrareTro
{
    /// <summary>
    /// Integração CYVELOR: os pedidos de cada filial são lidos do serviço de pedidos do CYVELOR e guardados em
    /// manutencao.integracaocyvelor; cada pedido ainda sem coleta vira uma coleta por fnc_importarpedidocyvelor_processar.
    /// </summary>
    public partial class ConsultarImportarDocumento
    {
        /// <summary>Um pedido como o serviço do CYVELOR o devolve.</summary>
        private class PedidoCYVELOR
        {
            /// <summary>
            /// Newtonsoft matches JSON property names to these properties without regard to case by
            /// default.
            /// </summary>
            public long num_pedido { get; set; }
            public string remetente { get; set; }
            public string destinatario { get; set; }
            /// <summary>
            /// Nullable, so a missing or null date in the JSON deserializes without error.
            /// </summary>
            public DateTime? dtentrega { get; set; }
        }

        /// <summary>
        /// Lê os pedidos de cada filial (GET {UrlIntegracaoCYVELOR}?cnpj=) e guarda os que ainda não estão em integracaocyvelor.
        /// </summary>
        private void ProcessarIntegracaoCYVELOR_ImportarPedido(Transacao pTransacao, LogIncluir plog)
        {
            // Routine name written with each log entry of this method.
            string _Rotina = ToString() + ".ProcessarIntegracaoCYVELOR_ImportarPedido";
            // An empty URL stops the whole import before any filial is read.
            string _Url = ParametroSistema.UrlIntegracaoCYVELOR;
            if (string.IsNullOrEmpty(_Url))
            {
                plog.GravarLog(enuTipoLog.Warning, _Rotina, "Processo Abortado! Não foi possível determinar a url do CYVELOR", null);
                return;
            }

            List<filial> _Filiais;
            using (var _Repositorio = new filialRepositorio(pTransacao.getContext()))
            {
                // Filiais with a null or empty CNPJ are skipped, since the request is keyed by
                // CNPJ. The list is materialized before the repository is disposed.
                _Filiais = _Repositorio.GetAll().Where(f => !string.IsNullOrEmpty(f.cnpj)).ToList();
            }

            foreach (filial _Filial in _Filiais)
            {
                // A URL that already contains "?" gets "&cnpj=" appended, otherwise "?cnpj="; the
                // CNPJ is escaped.
                RestRetorno _Resposta = new RestCliente(_Url + (_Url.Contains("?") ? "&" : "?") + "cnpj=" + Uri.EscapeDataString(_Filial.cnpj), HttpVerb.GET).MakeRequest(TipoClient.Web, true);
                // A failed request is logged against that filial and the loop moves on to the next
                // one.
                if (_Resposta.situacao != SituacaoRetorno.Sucesso)
                {
                    plog.GravarLog(enuTipoLog.Warning, _Rotina, "Não foi possível ler os pedidos do CYVELOR: " + _Resposta.descricaoRetorno, null, null, _Filial.grupo, _Filial.empresa, _Filial.codigo);
                    continue;
                }

                // A body of JSON null becomes an empty list. A body that is not valid JSON throws
                // out of this method and leaves the remaining filiais unread.
                var _Pedidos = JsonConvert.DeserializeObject<List<PedidoCYVELOR>>(_Resposta.descricaoRetorno) ?? new List<PedidoCYVELOR>();
                using (var _Repositorio = new integracaocyvelorRepositorio(pTransacao.getContext()))
                {
                    // Seeded with the order numbers already stored for this filial only.
                    var _Existentes = new HashSet<long>(_Repositorio.Get(x => x.grupo == _Filial.grupo && x.empresa == _Filial.empresa && x.filial == _Filial.codigo).Select(x => x.num_pedido));
                    // HashSet.Add returns false for a number already present. This filter
                    // therefore drops stored orders and also repeats within the same response:
                    // with 7 stored and a response of [5, 7, 5], only one 5 is added.
                    foreach (var _Pedido in _Pedidos.Where(p => _Existentes.Add(p.num_pedido)))
                    {
                        _Repositorio.Adicionar(new integracaocyvelor
                        {
                            num_pedido = _Pedido.num_pedido,
                            remetente = _Pedido.remetente,
                            destinatario = _Pedido.destinatario,
                            dtentrega = _Pedido.dtentrega,
                            grupo = _Filial.grupo,
                            empresa = _Filial.empresa,
                            filial = _Filial.codigo,
                            dtinc = DateTime.Now
                        });
                    }
                    // Saved once per filial; the log entry appears only when SaveAll reports more
                    // than zero.
                    int _Quantidade = _Repositorio.SaveAll();
                    if (_Quantidade > 0)
                        plog.GravarLog(enuTipoLog.Info, _Rotina, string.Format("{0} pedido(s) do CYVELOR importado(s).", _Quantidade), null, null, _Filial.grupo, _Filial.empresa, _Filial.codigo);
                }
            }
        }

        /// <summary>
        /// Gera a coleta de cada pedido do CYVELOR que ainda não a tem.
        /// </summary>
        private void ProcessarIntegracaoCYVELOR_GerarColeta(Transacao pTransacao, LogIncluir plog)
        {
            string _Rotina = ToString() + ".ProcessarIntegracaoCYVELOR_GerarColeta";
            List<integracaocyvelor> _Pendentes;
            using (var _Repositorio = new integracaocyvelorRepositorio(pTransacao.getContext()))
            {
                // Pending means numero is null. Ordered by id so the oldest rows run first, and
                // listed before the repository is disposed.
                _Pendentes = _Repositorio.Get(x => x.numero == null).OrderBy(x => x.id).ToList();
            }

            foreach (integracaocyvelor _Pedido in _Pendentes)
            {
                fnc_importarpedidocyvelor_processar _Resultado;
                using (var _Funcao = new fnc_importarpedidocyvelor_processarFuncao(pTransacao.getContext()))
                {
                    // Each order runs through its own function call on the shared transaction
                    // context.
                    _Resultado = _Funcao.Executar(_Pedido.id);
                }

                // A null result or one flagged erro is logged as a warning with its message and
                // context. That order is then skipped, and the remaining orders still run.
                if (_Resultado == null || _Resultado.erro)
                {
                    plog.GravarLog(enuTipoLog.Warning, _Rotina, string.Format("Pedido {0}: {1}", _Pedido.num_pedido, _Resultado == null ? "sem retorno" : _Resultado.mensagem),
                        _Resultado == null ? null : _Resultado.exceptioncontext, null, _Pedido.grupo, _Pedido.empresa, _Pedido.filial);
                    continue;
                }

                // The log carries the identifiers the function returned for the new coleta, not
                // those of the order row.
                plog.GravarLog(enuTipoLog.Evento, _Rotina, string.Format("Pedido {0}: coleta {1} gerada.", _Pedido.num_pedido, _Resultado.numero), null, null,
                    _Resultado.grupo, _Resultado.empresa, _Resultado.filial, _Resultado.unidade, _Resultado.diferenciadornumero, _Resultado.serie, _Resultado.numero);
            }
        }
    }
}
