/*
 * Sends one batch of layout 4.00 CT-e documents to the EDIWS DrateVioVirtual2 service and records
 * the batch outcome. Every XML is built before the first send, then each document is sent on its
 * own through a client that NovoServico configures. The lot's situacao is saved only after all
 * sends, and the result reports Item1 only when no document was refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.IxlaNorWS.DratevioVirtual2IWS.CTe400;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Services.WS.Drateviovirtual2;
using PelvivioSistema = Repositorio.Services.Maintenance.IxlaNorWS;

namespace Repositorio.Services.IxlaNorWS.DratevioVirtual2IWS
{
    /// <summary>
    /// Envio de um lote de CT-e do layout 4.00: o XML de cada CT-e é montado aqui (XmlEnvio) a partir das linhas de
    /// fnc_documentoeletronicolote_retornar_cte400 e enviado um a um ao EDIWS (no 4.00 não há lote na SEFAZ).
    /// </summary>
    public class CTe
    {
        #region Variáveis
        string EventoWindowsLog;
        string EventoWindowsFonte;
        PelvivioSistema ParametroSistema;
        #endregion Variáveis

        #region Construtores
        public CTe(PelvivioSistema pParametroSistema, string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            this.EventoWindowsLog = pEventoWindowsLog;
            this.EventoWindowsFonte = pEventoWindowsFonte;
            // When no parameters are given, a fresh PelvivioSistema is built, so NovoServico
            // always has a source for the timeout and URL.
            this.ParametroSistema = pParametroSistema ?? new PelvivioSistema(pEventoWindowsLog, pEventoWindowsFonte, null, false, null);
        }
        #endregion Construtores

        #region Metodos
        /// <summary>
        /// Monta e envia cada CT-e do lote; o lote fica Transmitido quando todos são aceitos, senão Erro.
        /// Retorna Item1 com o último recibo, ou Item2 com as recusas.
        /// </summary>
        public RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(Transacao pTransacao, LogIncluir pLog, string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, documentoeletronicolote pLote)
        {
            RetornoDrateVioVirtual2 _Retorno = new RetornoDrateVioVirtual2();
            List<fnc_documentoeletronicolote_retornar_cte400> _Documentos = new fnc_documentoeletronicolote_retornar_cte400Funcao(pTransacao.getContext())
                .ExecutarList(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote).ToList();
            // An empty batch returns Item2 before anything is built, sent or written, so the lot's
            // situacao stays untouched.
            if (_Documentos.Count == 0)
            {
                _Retorno.SituacaoProcessamento = SituacaoProcessamento.Item2;
                _Retorno.Mensagem = "Processo Abortado! Lote sem documentos.";
                return _Retorno;
            }

            // todos os XML são montados antes do primeiro envio: um CT-e que não se monta aborta o lote sem nada enviado
            List<XmlDocument> _Xmls = new List<XmlDocument>();
            foreach (var _Documento in _Documentos)
            {
                XmlEnvio _XmlEnvio = new XmlEnvio();
                _Xmls.Add(_XmlEnvio.GerarEnvioCTe(pTransacao, pLog, _Documento));
                // Builder messages are only logged as warnings; a document that produced them is
                // still sent.
                foreach (var _Mensagem in _XmlEnvio.Mensagens)
                {
                    pLog.GravarLog(enuTipoLog.Warning, this.ToString() + ".EnviarLoteDocumentoEletronicoLote", _Mensagem.ToString(), null,
                        pTipoDocumento, _Documento.grupo, _Documento.empresa, _Documento.filial, _Documento.unidade, _Documento.diferenciadornumero,
                        _Documento.serie, _Documento.numero, _Documento.chaveacesso);
                }
            }

            List<string> _Recusas = new List<string>();
            using (DrateVioVirtual2 _Servico = NovoServico())
            {
                // _Xmls was filled in the same order as _Documentos, so index i pairs each row
                // with its XML.
                for (int i = 0; i < _Documentos.Count; i++)
                {
                    var _Documento = _Documentos[i];
                    XmlDocument _Xml = _Xmls[i];
                    // Every key field must be non-null here, because .Value on a null Nullable
                    // throws and the exception leaves the method before the lot status is saved.
                    var _Envio = _Servico.EnviarDocumentoEletronicoXml(pChaveAcessoWS, pTipoDocumento, _Documento.grupo.Value, _Documento.empresa.Value,
                        _Documento.filial.Value, _Documento.unidade.Value, _Documento.diferenciadornumero.Value, _Documento.serie.Value,
                        _Documento.numero.Value, pUF, pNumeroLote, _Xml.OuterXml);
                    // A null reply or any status other than Item1 counts as a refusal; sending
                    // continues with the next CT-e either way.
                    if (_Envio == null || _Envio.SituacaoProcessamento != SituacaoProcessamento.Item1)
                    {
                        _Recusas.Add(string.Format("CT-e {0}: {1}", _Documento.numero, _Envio == null ? "sem retorno" : _Envio.Mensagem));
                    }
                    else
                    {
                        // Each accepted send overwrites the receipt, so only the last accepted one
                        // is returned.
                        _Retorno.NumeroRecibo = _Envio.NumeroRecibo;
                    }
                }
            }

            // One refusal is enough to mark the whole lot as Erro, even when other CT-e in it were
            // accepted.
            pLote.situacao = (int)(_Recusas.Count == 0 ? enuSituacaoMensagem.Transmitido : enuSituacaoMensagem.Erro);
            using (documentoeletronicoloteRepositorio _Lotes = new documentoeletronicoloteRepositorio(pTransacao.getContext()))
            {
                _Lotes.Atualizar(pLote, "situacao");
                _Lotes.SaveAll();
            }

            _Retorno.SituacaoProcessamento = _Recusas.Count == 0 ? SituacaoProcessamento.Item1 : SituacaoProcessamento.Item2;
            // Example: lot 7 with three accepted CT-e gives "Lote 7: 3 CT-e enviado(s).";
            // otherwise the refusals are joined with "; ".
            _Retorno.Mensagem = _Recusas.Count == 0
                ? string.Format("Lote {0}: {1} CT-e enviado(s).", pNumeroLote, _Documentos.Count)
                : "Processo Abortado! " + string.Join("; ", _Recusas);
            return _Retorno;
        }
        #endregion Metodos

        #region Metodos Privados
        private DrateVioVirtual2 NovoServico()
        {
            DrateVioVirtual2 _Servico = new DrateVioVirtual2();
            // A zero or negative configured timeout falls back to 600000 ms, which is ten minutes.
            _Servico.Timeout = ParametroSistema.TimeOutClientWebService > 0 ? ParametroSistema.TimeOutClientWebService : 600000;
            string _Url = ParametroSistema.URLEDIWS;
            // With no URLEDIWS, the client keeps whatever Url its constructor set.
            if (!string.IsNullOrEmpty(_Url))
            {
                // The fixed service path is appended after making sure exactly one slash separates
                // it from the base.
                _Servico.Url = (_Url.EndsWith("/") ? _Url : _Url + "/") + "DrateVio/EDIWS/DrateVioVirtual2.asmx";
            }
            return _Servico;
        }
        #endregion Metodos Privados
    }
}
