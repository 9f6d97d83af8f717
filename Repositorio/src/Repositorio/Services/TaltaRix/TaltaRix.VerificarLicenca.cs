/*
 * Checks each license row in produtodistribuicao_licenca against the licenca/validartoken route of
 * the TelnetoIntegra service and writes the answer back to the row. For a row whose validade is
 * today or later, it builds a tokenLicenca from the product id, the client id, the CNPJ of the
 * matching active branch and this machine's MAC address, then posts it and deserializes the JSON
 * reply. A row with no validade, or an earlier one, skips the call and is marked not authorized.
 * Each row is updated and saved on its own, so a failing row is logged and the loop moves to the
 * next. Setup failures end the run and are logged through plog.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web.Script.Serialization;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Repositorios;
using Repositorio.Entidades.TelnetoIntegra.Licenca;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;

namespace Repositorio.Services.TaltaRix
{
    public partial class TaltaRix
    {
        #region Situações de produtodistribuicao_licenca verificadas
        /// <summary>
        /// Values written to situacao: 1 when the reply says autorizado, 2 otherwise, which
        /// includes expired licenses.
        /// </summary>
        public const int SituacaoLicencaAutorizada = 1;
        public const int SituacaoLicencaNaoAutorizada = 2;
        #endregion

        /// <summary>
        /// Confere com o serviço de licenças (licenca/validartoken) o token de cada licença gravada em
        /// produtodistribuicao_licenca e grava a resposta na licença. Uma licença vencida não é autorizada.
        /// </summary>
        public void ProcessarVerificarLicenca(Transacao pTransacao, LogIncluir plog, aboutjetclass pAbout)
        {
            try
            {
                string _Url = pAbout.urlwspraxiointegra + (pAbout.urlwspraxiointegra.EndsWith("/") ? "" : "/") + "licenca/validartoken";
                // Picks the first adapter whose physical address is neither empty nor all zeros.
                // This is computed once and shared by every token; it is null when no adapter
                // qualifies.
                string _MacAddress = NetworkInterface.GetAllNetworkInterfaces()
                    .Select(x => x.GetPhysicalAddress().ToString())
                    .FirstOrDefault(x => !string.IsNullOrEmpty(x) && x.Trim('0').Length > 0);
                var _TelnetoIntegra = new TelnetoIntegra.TelnetoIntegra();
                var _Serializador = new JavaScriptSerializer();

                using (var _RepositorioLicenca = new produtodistribuicao_licencaRepositorio(pTransacao.getContext()))
                using (var _RepositorioFilial = new filialRepositorio(pTransacao.getContext()))
                {
                    // Loads all rows first; the loop then updates and saves them through the same
                    // repository.
                    foreach (var _Licenca in _RepositorioLicenca.GetAll().ToList())
                    {
                        // Per-row guard: an exception here skips the update below, so the row
                        // keeps its previous situacao and dtalt.
                        try
                        {
                            // A null grupo or empresa on the license matches any branch. A null
                            // filial selects the branch with matriz == 1, otherwise the branch
                            // whose codigo equals filial. Only active branches count, and the
                            // first match wins; with no match the token is sent with a null cnpj.
                            var _Filial = _RepositorioFilial.Get(x => x.ativoinativo == 1
                                && (_Licenca.grupo == null || x.grupo == _Licenca.grupo)
                                && (_Licenca.empresa == null || x.empresa == _Licenca.empresa)
                                && (_Licenca.filial == null ? x.matriz == 1 : x.codigo == _Licenca.filial)).FirstOrDefault();

                            // Default result for an expired or undated license. The comparison is
                            // by date, so a validade equal to today still goes to the service.
                            var _Status = new retStatusTokenLicenca { autorizado = false, mensagem = "Licença vencida." };
                            if (_Licenca.validade != null && _Licenca.validade.Value >= DateTime.Today)
                            {
                                // idclientepraxiointegra is read with .Value, so a null value
                                // throws inside the per-row try, and the row is logged and left
                                // unchanged.
                                var _Token = new tokenLicenca
                                {
                                    idProd = _Licenca.idproddist,
                                    idCli = pAbout.idclientepraxiointegra.Value,
                                    cnpj = _Filial == null ? null : _Filial.cnpj,
                                    bloq = 0,
                                    macaddress = _MacAddress,
                                    dtval = _Licenca.validade.Value
                                };
                                // Transport and non-2xx failures come back as erro instead of an
                                // exception; throwing here routes them to the per-row log without
                                // updating situacao.
                                var _Retorno = _TelnetoIntegra.TransmitirTelnetoIntegra(_Url, pAbout.tokenpraxiointegra, _Token);
                                if (_Retorno.erro)
                                    throw new Exception("Erro WSTelnetoIntegra");

                                // A reply with erro set is also treated as a failure, not as a
                                // refusal, so the row is left as it was.
                                _Status = _Serializador.Deserialize<retStatusTokenLicenca>(_Retorno.jsonRetorno);
                                if (_Status.erro)
                                    throw new Exception("Erro Validar o token da licença. " + _Status.mensagem);
                            }

                            _Licenca.situacao = _Status.autorizado ? SituacaoLicencaAutorizada : SituacaoLicencaNaoAutorizada;
                            _Licenca.dtalt = DateTime.Now;
                            // Only situacao and dtalt are written.
                            _RepositorioLicenca.Atualizar(_Licenca, "situacao", "dtalt");
                            // Saving inside the loop keeps earlier rows stored even when a later
                            // row fails.
                            _RepositorioLicenca.SaveAll();

                            // Refusals, including "Licença vencida.", are logged as warnings,
                            // while failures go to the catch below as errors.
                            if (!_Status.autorizado)
                                plog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarVerificarLicenca",
                                    string.Format("Licença do produto {0} não autorizada: {1}", _Licenca.idproddist, _Status.mensagem));
                        }
                        catch (Exception ex)
                        {
                            plog.GravarLog(enuTipoLog.GERAL, this.ToString() + ".ProcessarVerificarLicenca", ex: ex, wEventoWindowsLog: EventoWindowsLog, wEventoWindowsFonte: EventoWindowsFonte);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by failures before or around the loop, such as a null
                // urlwspraxiointegra or opening the repositories; no row is then processed.
                plog.GravarLog(enuTipoLog.GERAL, this.ToString() + ".ProcessarVerificarLicenca", ex: ex, wEventoWindowsLog: EventoWindowsLog, wEventoWindowsFonte: EventoWindowsFonte);
            }
        }
    }
}
