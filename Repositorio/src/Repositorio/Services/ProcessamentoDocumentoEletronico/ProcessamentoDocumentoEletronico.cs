/*
 * Feeds each receipt of a batch to the database function fnc_cte_automatico_ratearFuncao and
 * renumbers the documents that function reports back. Each receipt gets its own transaction on the
 * shared pTransacao. Rows the function returns are read in order. An error row ends that receipt.
 * Other rows are routed by tipodocumento 6, 8 or 10 to a repository lookup and the matching
 * trocarNumero method, whose failure rolls the transaction back. The transaction is committed only
 * when every row got through, and each outcome is written through plog with the key from the
 * returned row.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace Repositorio.Services.ProcessamentoDocumentoEletronico
{
    public partial class ProcessamentoDocumentoEletronico
    {
        /// <summary>
        /// The method never throws. Failures inside one receipt are caught for that receipt, so the
        /// rest of the batch still runs. Anything thrown outside that scope is only logged by the
        /// outer catch.
        /// </summary>
        public void ProcessarRecibo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, List<Repositorio.Entidades.Repositorios.recibo> pRecibo, Repositorio.DAL.Contexto.Transacao pTransacao, Repositorio.Services.Maintenance.LogIncluir plog)
        {
            try
            {
                // Keys of receipts already renumbered in this call. A later entry of pRecibo whose
                // key is found here is skipped, so it is not sent through the function a second
                // time.
                List<recibo> rLista = new List<recibo>();
                foreach (var rRecibo in pRecibo)
                {
                    // Matches on all seven key fields. Example: if processing receipt A returns a
                    // tipodocumento 8 row for receipt B and B is renumbered, B's key is stored.
                    // When B's own turn comes this test fails, provided the stored fields still
                    // equal B's, and B is skipped.
                    if (!rLista.Exists(x => x.grupo == rRecibo.grupo && x.empresa == rRecibo.empresa && x.filial == rRecibo.filial && x.unidade == rRecibo.unidade && x.diferenciadornumero == rRecibo.diferenciadornumero && x.serie == rRecibo.serie && x.numero == rRecibo.numero))
                    {
                        // Set on every failure path that has already ended the transaction by
                        // Rollback or Commit, so the final Commit below must not run.
                        var lErro = false;
                        // Begun once per receipt; each path below ends it with exactly one Commit
                        // or Rollback unless an exception intervenes.
                        pTransacao.Begin();
                        try
                        {
                            using (var obj = new fnc_cte_automatico_ratearFuncao(pTransacao.getContext()))
                            {
                                // The first argument 8 is passed as is. usuarioemissor.Value
                                // throws InvalidOperationException when it is null, which lands in
                                // the inner catch and rolls back. Returned rows can describe other
                                // documents than rRecibo, so every lookup and log below uses the
                                // key carried by retorno.
                                foreach (var retorno in obj.Executar(8, rRecibo.grupo, rRecibo.empresa, rRecibo.filial, rRecibo.unidade, rRecibo.diferenciadornumero, rRecibo.serie, rRecibo.numero, rRecibo.usuarioemissor.Value))
                                {
                                    if (retorno.erro)
                                    {
                                        lErro = true;
                                        // efetuarrollback chooses whether work already done in
                                        // this transaction survives an error row: false commits it
                                        // even though the receipt is treated as failed.
                                        if (retorno.efetuarrollback)
                                        {
                                            pTransacao.Rollback();
                                        }
                                        else
                                        {
                                            pTransacao.Commit();
                                        }
                                        var vMsg = retorno.mensagem;
                                        plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarRecibo", vMsg, codigoeventolog: 8, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);
                                        // The level here comes from the row's tipolog, whereas the
                                        // lookup and renumbering failures below pass a fixed 2 to
                                        // this log.
                                        plog.GravarLogDocumentoAutomatico(retorno.tipolog, ParametroSistema.CodigoServico, 0, enuRotinaEmissaoAutomatica.arquivopostadoATM, this.ToString() + ".ProcessarNotaFiscalServico", vMsg, rRecibo.codigousuario.Value, 10, retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);
                                        // Leaves the row loop, so any later rows for this receipt
                                        // are ignored, and lErro stops the commit after the loop.
                                        break;
                                    }
                                    else
                                    {
                                        var vMsg = retorno.mensagem;
                                        // Every non-error row is logged at Debug first. A
                                        // tipodocumento other than 6, 8 or 10 gets only this log
                                        // and is otherwise passed over without failing the
                                        // receipt.
                                        plog.GravarLog(enuTipoLog.Debug, this.ToString() + ".ProcessarRecibo", vMsg, codigoeventolog: 8, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);

                                        if (retorno.tipodocumento == 6)
                                        {
                                            // CT-e
                                            var rConhecimento = new conhecimentoRepositorio(pTransacao.getContext()).Find(retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);

                                            // A missing document rolls back the whole transaction,
                                            // which discards the renumbering already done for
                                            // earlier rows of this same receipt.
                                            if (rConhecimento == null)
                                            {
                                                vMsg = "Não foi possível localizar o conhecimento.";
                                                plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarRecibo", vMsg, codigoeventolog: 6, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);
                                                plog.GravarLogDocumentoAutomatico(2, ParametroSistema.CodigoServico, 0, enuRotinaEmissaoAutomatica.arquivopostadoATM, this.ToString() + ".ProcessarRecibo", vMsg, rRecibo.codigousuario.Value, 6, retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);
                                                pTransacao.Rollback();
                                                lErro = true;
                                                break;
                                            }
                                            else
                                            {
                                                // Runs on the same transaction, so its changes are
                                                // committed or rolled back together with the rest of
                                                // this receipt. Its result carries erro and
                                                // mensagem.
                                                var rRetornoTrocaNumero = this.trocarNumeroConhecimento(rConhecimento, pTransacao, plog);
                                                if (rRetornoTrocaNumero.erro)
                                                {
                                                    pTransacao.Rollback();
                                                    lErro = true;
                                                    plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarRecibo", rRetornoTrocaNumero.mensagem, codigoeventolog: 6, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);
                                                    plog.GravarLogDocumentoAutomatico(2, ParametroSistema.CodigoServico, 0, enuRotinaEmissaoAutomatica.arquivopostadoATM, this.ToString() + ".ProcessaRecibo", rRetornoTrocaNumero.mensagem, rRecibo.codigousuario.Value, 6, retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);
                                                    break;
                                                }
                                            }
                                        }
                                        else if (retorno.tipodocumento == 8)
                                        {
                                            // Recibo
                                            var rRecibo2 = new reciboRepositorio(pTransacao.getContext()).Find(retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);

                                            if (rRecibo2 == null)
                                            {
                                                vMsg = "Não foi possível localizar o recibo.";
                                                plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarRecibo", vMsg, codigoeventolog: 8, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);
                                                plog.GravarLogDocumentoAutomatico(2, ParametroSistema.CodigoServico, 0, enuRotinaEmissaoAutomatica.arquivopostadoATM, this.ToString() + ".ProcessarRecibo", vMsg, rRecibo.codigousuario.Value, 8, retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);
                                                pTransacao.Rollback();
                                                lErro = true;
                                                break;
                                            }
                                            else
                                            {
                                                // Only this branch records a key in rLista, and only
                                                // when renumbering succeeds. A failed receipt can
                                                // therefore be processed again if it reappears later
                                                // in pRecibo.
                                                var rRetornoTrocaNumero = this.trocarNumeroRecibo(rRecibo2, pTransacao, plog);
                                                if (!rRetornoTrocaNumero.erro)
                                                {
                                                    // The key is copied from rRecibo2 after
                                                    // trocarNumeroRecibo has run on it, so it holds
                                                    // whatever values that object has at this point.
                                                    rLista.Add(new recibo()
                                                    {
                                                        grupo = rRecibo2.grupo,
                                                        empresa = rRecibo2.empresa,
                                                        filial = rRecibo2.filial,
                                                        unidade = rRecibo2.unidade,
                                                        diferenciadornumero = rRecibo2.diferenciadornumero,
                                                        serie = rRecibo2.serie,
                                                        numero = rRecibo2.numero
                                                    });
                                                }
                                                else
                                                {
                                                    // Same handling as the CT-e branch: rollback first,
                                                    // then both logs with event code 8, then leave the
                                                    // row loop.
                                                    pTransacao.Rollback();
                                                    lErro = true;
                                                    plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarRecibo", rRetornoTrocaNumero.mensagem, codigoeventolog: 8, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);
                                                    plog.GravarLogDocumentoAutomatico(2, ParametroSistema.CodigoServico, 0, enuRotinaEmissaoAutomatica.arquivopostadoATM, this.ToString() + ".ProcessarRecibo", rRetornoTrocaNumero.mensagem, rRecibo.codigousuario.Value, 8, retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);
                                                    break;
                                                }
                                            }
                                        }
                                        else if (retorno.tipodocumento == 10)
                                        {
                                            // Nota Fiscal de Serviço
                                            var rNotaFiscalServico = new notafiscalservicoRepositorio(pTransacao.getContext()).Find(retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);

                                            if (rNotaFiscalServico == null)
                                            {
                                                vMsg = "Não foi possível localizar a nota fiscal serviço.";
                                                plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarRecibo", vMsg, codigoeventolog: 10, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);
                                                plog.GravarLogDocumentoAutomatico(2, ParametroSistema.CodigoServico, 0, enuRotinaEmissaoAutomatica.arquivopostadoATM, this.ToString() + ".ProcessarRecibo", vMsg, rRecibo.codigousuario.Value, 10, retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);
                                                pTransacao.Rollback();
                                                lErro = true;
                                                break;
                                            }
                                            else
                                            {
                                                var rRetornoTrocaNumero = this.trocarNumeroNotaFiscalServico(rNotaFiscalServico, pTransacao, plog);
                                                if (rRetornoTrocaNumero.erro)
                                                {
                                                    // Same pattern with event code 10 for the service
                                                    // invoice.
                                                    pTransacao.Rollback();
                                                    lErro = true;
                                                    plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarRecibo", rRetornoTrocaNumero.mensagem, codigoeventolog: 10, grupo: retorno.grupo, empresa: retorno.empresa, filial: retorno.filial, unidade: retorno.unidade, diferenciadornumero: retorno.diferenciadornumero, serie: retorno.serie, numero: retorno.numero);
                                                    plog.GravarLogDocumentoAutomatico(2, ParametroSistema.CodigoServico, 0, enuRotinaEmissaoAutomatica.arquivopostadoATM, this.ToString() + ".ProcessarRecibo", rRetornoTrocaNumero.mensagem, rRecibo.codigousuario.Value, 10, retorno.grupo, retorno.empresa, retorno.filial, retorno.unidade, retorno.diferenciadornumero, retorno.serie, retorno.numero);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Reached when the loop finished without a break, including when
                            // Executar yielded no rows, in which case the commit covers only what
                            // the function itself did.
                            if (!lErro)
                            {
                                pTransacao.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches failures from the lookups, the renumbering, the logging, or
                            // a null codigousuario or usuarioemissor. The rollback ends this
                            // receipt's transaction, and the loop moves on to the next receipt.
                            pTransacao.Rollback();
                            plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarRecibo", exception: ex, e: EventoWindowsLog, f: EventoWindowsFonte);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers errors outside the per-receipt try, such as a null pRecibo when the
                // foreach starts enumerating it. No rollback is attempted here because no
                // transaction is opened at this level.
                plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarRecibo", exception: ex, e: EventoWindowsLog, f: EventoWindowsFonte);
            }
        }
    }
}
