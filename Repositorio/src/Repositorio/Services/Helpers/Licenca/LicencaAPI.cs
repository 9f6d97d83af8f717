/*
 * Asks the TelnetoIntegra licence service whether this installation may use a product.
 * ValidaLicencaAPI builds a token from the stored client id, a filial's CNPJ, a local MAC address
 * and today's date. It posts that token to an address read from aboutjetclass and deserializes the
 * JSON reply as its result. A missing registration, a transport error or an exception is returned
 * as a retStatusTokenLicenca with erro set.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web.Script.Serialization;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.TelnetoIntegra.Licenca;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;

namespace Repositorio.Services.Helpers.Licenca
{
    /// <summary>
    /// Consulta no serviço de licenças do TelnetoIntegra (licenca/validartoken) se a instalação está autorizada a usar
    /// um produto, com o endereço, o token e o cliente gravados em aboutjetclass. A resposta do serviço é a que vale.
    /// </summary>
    public class LicencaAPI
    {
        #region Atributos
        private readonly LogIncluir log;
        private readonly string EventoWindowsLog;
        private readonly string EventoWindowsFonte;
        private readonly Maintenance.IxlaNorWS ParametroSistema;
        #endregion Atributos

        #region Construtores
        public LicencaAPI(LogIncluir pLog, string pEventoWindowsLog, string pEventoWindowsFonte, Maintenance.IxlaNorWS pParametroSistema)
        {
            log = pLog;
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            ParametroSistema = pParametroSistema;
        }
        #endregion Construtores

        #region Métodos Públicos
        /// <param name="pProduto">código do produto no TelnetoIntegra</param>
        /// <param name="pFilial">filial cujo CNPJ vai no token; null = a matriz</param>
        public retStatusTokenLicenca ValidaLicencaAPI(int pProduto, int? pFilial)
        {
            try
            {
                using (var _Transacao = new Transacao())
                using (var _RepositorioAbout = new aboutjetclassRepositorio(_Transacao.getContext()))
                using (var _RepositorioFilial = new filialRepositorio(_Transacao.getContext()))
                {
                    _Transacao.SetProcedureLog(log.GravaLog);
                    var _About = _RepositorioAbout.GetAll().FirstOrDefault();
                    // Without a first aboutjetclass row, a service address or a client id, no call
                    // is made.
                    if (_About == null || string.IsNullOrEmpty(_About.urlwspraxiointegra) || !_About.idclientepraxiointegra.HasValue)
                    {
                        return new retStatusTokenLicenca { erro = true, mensagem = string.Format("Instalação sem registro no TelnetoIntegra: a licença do produto {0} não pode ser validada.", pProduto) };
                    }

                    // Only an active filial counts; with pFilial null the active matriz is used,
                    // and if nothing matches, the token goes out with a null CNPJ.
                    var _Filial = _RepositorioFilial.Get(x => x.ativoinativo == 1 && (pFilial == null ? x.matriz == 1 : x.codigo == pFilial)).FirstOrDefault();
                    // The MAC address is the first interface address that is non-empty and not all
                    // zeros, so an address such as 000000000000 trims to nothing and is skipped.
                    var _Token = new tokenLicenca
                    {
                        idProd = pProduto,
                        idCli = _About.idclientepraxiointegra.Value,
                        cnpj = (_Filial == null ? null : _Filial.cnpj),
                        bloq = 0,
                        macaddress = NetworkInterface.GetAllNetworkInterfaces()
                            .Select(x => x.GetPhysicalAddress().ToString())
                            .FirstOrDefault(x => !string.IsNullOrEmpty(x) && x.Trim('0').Length > 0),
                        dtval = DateTime.Today
                    };

                    // A slash is added to the base address only when it is missing, so both forms
                    // reach the same licenca/validartoken path.
                    string _Url = _About.urlwspraxiointegra + (_About.urlwspraxiointegra.EndsWith("/") ? "" : "/") + "licenca/validartoken";
                    var _Retorno = new TaltaRix.TelnetoIntegra.TelnetoIntegra().TransmitirTelnetoIntegra(_Url, _About.tokenpraxiointegra, _Token);
                    if (_Retorno.erro)
                    {
                        return new retStatusTokenLicenca { erro = true, mensagem = "Erro WSTelnetoIntegra: " + _Retorno.jsonRetorno };
                    }

                    // On success the service's JSON is returned as deserialized, so its erro and
                    // mensagem come from the service itself.
                    return new JavaScriptSerializer().Deserialize<retStatusTokenLicenca>(_Retorno.jsonRetorno);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before being turned into an error result.
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ValidaLicencaAPI", ex, true, EventoWindowsLog, EventoWindowsFonte);
                return new retStatusTokenLicenca { erro = true, mensagem = "Erro ao validar a licença: " + ex.Message };
            }
        }
        #endregion Métodos Públicos
    }
}
