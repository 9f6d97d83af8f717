/*
 * Pulls license data for the configured client from a remote integration web service and mirrors
 * it into local product-distribution and license tables. It reads the URL, token, client id and
 * last query date from the passed configuration row, gathers the CNPJs of active head-office
 * branches, sends them, and deserializes the JSON reply. Each returned product is inserted or has
 * its active flag synced, then each of its licenses is matched to a local row by license type and
 * inserted or updated. Every repository is built from the transaction's getContext(), and failures
 * are logged per license, per product or per run instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.TaltaRix;
using Repositorio.Entidades.TelnetoIntegra.Licenca;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.TaltaRix.TelnetoIntegra;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.TaltaRix
{
    public partial class TaltaRix
    {
        #region "Metodos Servico Windows"
        /// <summary>
        /// Makes at most one query per calendar day, because the stored query date is compared with
        /// today before any network call. pAbout supplies the settings read here, while writes back
        /// to the configuration go through a freshly loaded row.
        /// </summary>
        public void ProcessarConsultarNovasLicenca(Transacao pTransacao, LogIncluir plog, aboutjetclass pAbout)
        {
            try
            {
                TelnetoIntegra.TelnetoIntegra pWSEDI = new TelnetoIntegra.TelnetoIntegra();

                string pUrlWsPraixoIntegra = pAbout.urlwspraxiointegra;

                if (pUrlWsPraixoIntegra.Substring(pUrlWsPraixoIntegra.Length - 1, 1) != "/")
                    pUrlWsPraixoIntegra += "/";


                // .Value throws when the client id is null, which is the state left after the
                // server reports a mismatched client below. From then on each run stops here and
                // is only logged until the id is set again.
                envRetornarLicencaDisponivel pParametro = new envRetornarLicencaDisponivel
                {
                    idcliente = pAbout.idclientepraxiointegra.Value
                };


                // A missing date sends "1900-01-01"; otherwise the stored date goes out formatted
                // as yyyy-MM-dd.
                if (pAbout.dtconsultapraxiointegralicenca == null)
                    pParametro.dtconsulta = "1900-01-01";
                else
                {
                    // If the last recorded query date is today, the method returns before any
                    // request, so later calls on the same day do nothing.
                    if (pAbout.dtconsultapraxiointegralicenca.Value.Date == DateTime.Now.Date)
                        return;
                    pParametro.dtconsulta = pAbout.dtconsultapraxiointegralicenca.Value.ToString("yyyy-MM-dd");
                }


                using (filialRepositorio pRepositorio = new filialRepositorio(pTransacao.getContext()))
                {
                    // Only active head-office branches that have a CNPJ are sent. The list is
                    // created lazily, so with no such branch cnpjvalidarcadastro stays null.
                    foreach (filial vfilial in pRepositorio.Get(x => x.matriz == 1 && !String.IsNullOrEmpty(x.cnpj) && x.ativoinativo == 1).ToList())
                    {
                        if (pParametro.cnpjvalidarcadastro == null) pParametro.cnpjvalidarcadastro = new List<string>();

                        pParametro.cnpjvalidarcadastro.Add(vfilial.cnpj);
                    }
                }

                TelnetoIntegra.TelnetoIntegra.retornoRequestJSON pRetRequestWs = pWSEDI.TransmitirTelnetoIntegra(pUrlWsPraixoIntegra + "licenca/retornarlicencadisponivel", pAbout.tokenpraxiointegra, pParametro);

                // This flag marks a transport-level failure of the request; the service's own
                // error flag is checked separately after deserializing.
                if (pRetRequestWs.erro)
                    throw new Exception("Erro WSTelnetoIntegra");

                System.Web.Script.Serialization.JavaScriptSerializer objSerializa = new System.Web.Script.Serialization.JavaScriptSerializer();
                retRetornarLicencaDisponivel pRetorno = objSerializa.Deserialize<retRetornarLicencaDisponivel>(pRetRequestWs.jsonRetorno);

                // Any error other than a mismatched client id falls through to the throw below,
                // which the outer catch logs.
                if (pRetorno.erro)
                {
                    // Cliente Não Cadastrado, Removendo idcliente
                    if (pRetorno.idclientenaoconfere != null && pRetorno.idclientenaoconfere == true)
                    {
                        using (aboutjetclassRepositorio pRepositoryJetconfig = new aboutjetclassRepositorio(pTransacao.getContext()))
                        {
                            // Reloads the first configuration row through this context rather than
                            // using the instance passed in. It clears the client id, saves only
                            // that column, and then ends the run without touching the query date.
                            pAbout = pRepositoryJetconfig.GetAll().FirstOrDefault();
                            pAbout.idclientepraxiointegra = null;
                            pRepositoryJetconfig.Atualizar(pAbout, "idclientepraxiointegra");
                            pRepositoryJetconfig.SaveAll();
                        }

                        return;
                    }



                }

                if (pRetorno.erro)
                    throw new Exception("Erro Consultar licença.");

                if (pRetorno.produto != null)
                {
                    foreach (var vProduto in pRetorno.produto)
                    {
                        try
                        {

                            // This try isolates each product, so an exception here is logged and
                            // the loop continues with the next product.
                            using (produtodistribuicaoRepositorio pRepositoryProdutoDist = new produtodistribuicaoRepositorio(pTransacao.getContext()))
                            {
                                // Local product ids mirror the server's idproduto, so both the
                                // lookup and the insert use that value directly.
                                produtodistribuicao vProdutoDistribuicao = pRepositoryProdutoDist.Get(x => x.id == vProduto.idproduto).FirstOrDefault();
                                if (vProdutoDistribuicao == null)
                                {
                                    vProdutoDistribuicao = new produtodistribuicao
                                    {
                                        id = vProduto.idproduto,
                                        nome = vProduto.nome,
                                        tipolicenca = vProduto.tipolicenca,
                                        ativo = vProduto.ativo,
                                        dtinc = DateTime.Now
                                    };

                                    pRepositoryProdutoDist.Adicionar(vProdutoDistribuicao);
                                    pRepositoryProdutoDist.SaveAll();
                                }
                                else if (vProdutoDistribuicao.ativo != vProduto.ativo)
                                {
                                    vProdutoDistribuicao.ativo = vProduto.ativo;

                                    pRepositoryProdutoDist.Atualizar(vProdutoDistribuicao, "ativo");
                                    pRepositoryProdutoDist.SaveAll();
                                }


                                if (vProduto.licenca != null)
                                {
                                    foreach (var item in vProduto.licenca)
                                    {
                                        // The inner try isolates each license. A bad entry, such
                                        // as one with its error flag set, an unknown CNPJ, or a
                                        // non-head-office CNPJ for type 3, is logged, and the next
                                        // license is still processed.
                                        try
                                        {
                                            if (item.erro)
                                                throw new Exception("Erro Validar a licença.");

                                            using (produtodistribuicao_licencaRepositorio pRepositoryProdDistLicenca = new produtodistribuicao_licencaRepositorio(pTransacao.getContext()))
                                            {
                                                int? nGrupo = null;
                                                int? nEmpresa = null;
                                                int? nFilial = null;

                                                produtodistribuicao_licenca vProdDistLic = null;
                                                // License type picks the key of the local row. Type
                                                // 1 uses one row per product with a null filial.
                                                // Type 2 keys by the branch's group, company and
                                                // branch code. Type 3 keys by group and company,
                                                // with filial left null. For any other type no
                                                // lookup runs, so the insert branch below runs.
                                                if (vProdutoDistribuicao.tipolicenca == 1)
                                                    vProdDistLic = pRepositoryProdDistLicenca.Get(x => x.idproddist == vProduto.idproduto && x.filial == null).FirstOrDefault();
                                                else if (vProdutoDistribuicao.tipolicenca == 2 || vProdutoDistribuicao.tipolicenca == 3)
                                                {
                                                    using (filialRepositorio pRepositoryFilial = new filialRepositorio(pTransacao.getContext()))
                                                    {
                                                        // The branch is found by the license's CNPJ among
                                                        // active branches. For example, a type 3 license
                                                        // whose CNPJ belongs to an active branch with matriz
                                                        // not equal to 1 throws the second error.
                                                        filial pFilial = pRepositoryFilial.Get(x => x.ativoinativo == 1 && x.cnpj == item.cnpj).FirstOrDefault();

                                                        if (pFilial == null)
                                                            throw new Exception("Erro CNPJ não encontrado.");
                                                        else if (vProdutoDistribuicao.tipolicenca == 3 && pFilial.matriz != 1)
                                                            throw new Exception("Erro CNPJ não encontrado matriz.");
                                                        nGrupo = pFilial.grupo;
                                                        nEmpresa = pFilial.empresa;
                                                        // Type 3 leaves nFilial null, so the license
                                                        // attaches to the company as a whole rather than to
                                                        // a single branch.
                                                        if (vProdutoDistribuicao.tipolicenca != 3) nFilial = pFilial.codigo;
                                                    }

                                                    vProdDistLic = pRepositoryProdDistLicenca.Get(x => x.idproddist == vProduto.idproduto
                                                    && x.grupo == nGrupo && x.empresa == nEmpresa && x.filial == nFilial).FirstOrDefault();
                                                }


                                                if (vProdDistLic == null)
                                                {
                                                    vProdDistLic = new produtodistribuicao_licenca
                                                    {
                                                        id = pRepositoryProdDistLicenca.Sequence("produtodistribuicao_licenca", "manutencao"),
                                                        idproddist = vProduto.idproduto,
                                                        grupo = nGrupo,
                                                        empresa = nEmpresa,
                                                        filial = nFilial,
                                                        situacao = item.situacao,
                                                        token = item.token,
                                                        validade = item.dtvalidade,
                                                        dtinc = DateTime.Now
                                                    };

                                                    pRepositoryProdDistLicenca.Adicionar(vProdDistLic);
                                                    pRepositoryProdDistLicenca.SaveAll();
                                                }
                                                else
                                                {
                                                    // Existing rows receive the server's situation,
                                                    // token and expiry date, and dtalt marks the
                                                    // refresh. Only these four columns are named in the
                                                    // update.
                                                    vProdDistLic.situacao = item.situacao;
                                                    vProdDistLic.token = item.token;
                                                    vProdDistLic.validade = item.dtvalidade;
                                                    vProdDistLic.dtalt = DateTime.Now;
                                                    pRepositoryProdDistLicenca.Atualizar(vProdDistLic
                                                        , "situacao", "token", "validade", "dtalt");
                                                    pRepositoryProdDistLicenca.SaveAll();
                                                }
                                            }


                                        }
                                        catch (Exception ex)
                                        {
                                            plog.GravarLog(enuTipoLog.GERAL, ToString() + ".ProcessarVerificarLicenca", ex: ex, wEventoWindowsLog: EventoWindowsLog, wEventoWindowsFonte: EventoWindowsFonte);
                                        }
                                    }


                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            plog.GravarLog(enuTipoLog.GERAL, ToString() + ".ProcessarVerificarLicenca", ex: ex, wEventoWindowsLog: EventoWindowsLog, wEventoWindowsFonte: EventoWindowsFonte);

                        }
                    }
                }

                // This step is reached after the product loop even when individual products or
                // licenses failed, since those errors are swallowed. An exception before this
                // point skips it and leaves the stored date unchanged.
                using (aboutjetclassRepositorio pRepositoryJetconfig = new aboutjetclassRepositorio(pTransacao.getContext()))
                {
                    aboutjetclass vProdJetConfig = pRepositoryJetconfig.GetAll().FirstOrDefault();
                    vProdJetConfig.dtconsultapraxiointegralicenca = Convert.ToDateTime(pParametro.dtconsulta);
                    pRepositoryJetconfig.Atualizar(vProdJetConfig, "dtconsultapraxiointegralicenca");
                    pRepositoryJetconfig.SaveAll();
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers setup, the request, deserialization and the final date
                // update, so nothing propagates to the caller.
                plog.GravarLog(enuTipoLog.GERAL, ToString() + ".ProcessarVerificarLicenca", ex: ex, wEventoWindowsLog: EventoWindowsLog, wEventoWindowsFonte: EventoWindowsFonte);
            }

        } 
        #endregion
    }
}
