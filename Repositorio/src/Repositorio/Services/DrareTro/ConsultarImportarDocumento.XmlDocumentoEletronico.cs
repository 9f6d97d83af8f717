/*
 * Imports third-party electronic document XMLs into manutencao.xmldocumentoeletronico, either
 * downloaded from the MultiCTe web service or passed in by a caller. ProcessaChamadaWs lists one
 * day's protocols, downloads their XML in batches of ten and hands each parsed document to
 * IncluirXmlDocumentoEletronico. That method reads the type, key, issuer and layout version
 * through BuscaDadosConteudoXml. It then inserts a new authorized record, or for a cancellation
 * event calls IncluirCancelamentoXmlDocumentoEletronico to mark the stored record cancelled. All
 * database work uses the caller's Transacao context, and each write is saved at once with SaveAll.
 */
using System;
using System.Linq;
using System.Xml;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Helpers.Enums;
using Repositorio.Entidades.Helpers.XmlDocumentoEletronico;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;

namespace Repositorio.Services.DrareTro
{
    /// <summary>
    /// Importação dos XML de documentos eletrônicos emitidos por terceiros (manutencao.xmldocumentoeletronico)
    /// e a chamada da versão 2 da importação de CT-e da MultiCTe.
    /// </summary>
    public partial class ConsultarImportarDocumento
    {
        #region Constantes
        /// <summary>
        /// Only events whose tpEvento equals this value are imported; BuscaDadosConteudoXml reports
        /// any other event type as an error.
        /// </summary>
        private const string TipoEventoCancelamento = "110111";
        /// <summary>
        /// Values written to the situacao column: a new record starts as authorized, and a matched
        /// cancellation switches it to cancelled.
        /// </summary>
        private const int SituacaoAutorizado = 1;
        private const int SituacaoCancelado = 2;
        #endregion Constantes

        #region MULTICTE CTE | Versao2
        /// <summary>
        /// Pede à MultiCTe os protocolos de CT-e do dia pData para o CNPJ da filial e importa os XML, em lotes de 10,
        /// a partir do protocolo de índice pIndiceInicial da lista. Falso quando a MultiCTe recusa a consulta dos protocolos.
        /// </summary>
        private bool ProcessaChamadaWs(integracaoxmlemitidoterceiro_xml pIntegXmlEmitxml, Transacao pTransacao, LogIncluir plog, string pUrl, int pTimeOut, string pData, string pToken, filial pFilial, int pIndiceInicial)
        {
            // Routine name used as the source in every log entry written by this method.
            string _Rotina = ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe.ProcessaChamadaWs";
            using (var _WebService = new global::Services.WS.MultiCTe.CTe.Versao1.CTe())
            {
                _WebService.Url = pUrl;
                _WebService.Timeout = pTimeOut;

                // The same date is passed as start and end, so protocols for that single day are
                // requested; a false Status ends the whole call with false before any XML is
                // fetched.
                var _Protocolos = _WebService.ObterProtocolos(pFilial.cnpj, pToken, pData, pData, null);
                if (!_Protocolos.Status)
                {
                    plog.GravarLog(enuTipoLog.Error, _Rotina, string.Format("Ocorreu um erro ao ObterProtocolos, Status: {0}, Mensagem: {1}.", _Protocolos.Status, _Protocolos.Mensagem),
                        null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, codigooperador: pIntegXmlEmitxml.id);
                    return false;
                }

                // A null protocol list counts as empty; pIndiceInicial skips protocols at the
                // front of the list, and a value at or beyond the count leaves nothing to fetch.
                var _Ids = (_Protocolos.Objeto ?? new int[0]).Skip(pIndiceInicial).ToList();
                // Example: 25 ids give batches starting at 0, 10 and 20, holding 10, 10 and 5 ids.
                for (int _Inicio = 0; _Inicio < _Ids.Count; _Inicio += 10)
                {
                    var _Retorno = _WebService.ObterXML(pFilial.cnpj, pToken, _Ids.Skip(_Inicio).Take(10).ToArray());
                    if (!_Retorno.Status)
                    {
                        plog.GravarLog(enuTipoLog.Error, _Rotina, string.Format("Ocorreu um erro ao ObterXML, Status: {0}, Mensagem: {1}.", _Retorno.Status, _Retorno.Mensagem),
                            null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, codigooperador: pIntegXmlEmitxml.id);
                        // A failed batch is only logged; the loop moves on to the next batch, and
                        // the method still returns true at the end.
                        continue;
                    }

                    foreach (var _Item in _Retorno.Objeto ?? new global::Services.WS.MultiCTe.CTe.Versao1.RetornoConsultaXML[0])
                    {
                        // Each item is guarded separately, so a malformed or refused XML is logged
                        // with its key and the rest of the batch continues.
                        try
                        {
                            XmlDocument _Documento = new XmlDocument();
                            // With no resolver, LoadXml does not fetch external DTDs or entities
                            // referenced by the downloaded text.
                            _Documento.XmlResolver = null;
                            _Documento.LoadXml(_Item.XML);
                            // The key reported by MultiCTe is passed in, so an XML whose inner key
                            // differs is refused rather than stored.
                            IncluirXmlDocumentoEletronico(pTransacao, plog, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, _Documento, _Item.Chave, 11);
                        }
                        catch (Exception _Erro)
                        {
                            plog.GravarLog(enuTipoLog.Error, _Rotina, null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial,
                                chaveacesso: _Item.Chave, codigooperador: pIntegXmlEmitxml.id, exception: _Erro, eventoWindowsLog: EventoWindowsLog, eventoWindowsFonte: EventoWindowsFonte);
                        }
                    }
                }
            }
            return true;
        }
        #endregion MULTICTE CTE | Versao2

        #region XML de documento eletrônico
        /// <summary>
        /// Grava o XML de um documento autorizado (cteProc, mdfeProc, nfeProc) ou o cancelamento (procEvento* de tipo 110111)
        /// do documento já gravado. pChave, quando informada, tem de ser a chave do XML. pOrigem: 11 MultiCTe.
        /// pComplemento: não usado (as chamadas passam nulos). Um erro é registrado no log e devolvido.
        /// </summary>
        public retIncluirXMLDocumentoEletronico IncluirXmlDocumentoEletronico(Transacao pTransacao, LogIncluir plog, int pGrupo, int pEmpresa, int pFilial, XmlDocument pXml, string pChave, int pOrigem, params object[] pComplemento)
        {
            var _Retorno = new retIncluirXMLDocumentoEletronico();
            var _Dados = BuscaDadosConteudoXml(pXml);
            _Retorno.chaveacesso = _Dados.chaveacesso;

            // The key comparison runs only when parsing succeeded and a key was given; a null or
            // empty pChave skips it.
            if (!_Dados.erro && !string.IsNullOrEmpty(pChave) && pChave != _Dados.chaveacesso)
            {
                _Dados.erro = true;
                _Dados.mensagem = string.Format("A chave do XML ({0}) difere da chave informada ({1}).", _Dados.chaveacesso, pChave);
            }

            if (_Dados.erro)
            {
                _Retorno.erro = true;
                _Retorno.mensagem = _Dados.mensagem;
            }
            else if (XmlEvento(pXml))
            {
                // Reaching here means BuscaDadosConteudoXml already accepted the event as a
                // cancellation with a 44-character key.
                var _Cancelamento = IncluirCancelamentoXmlDocumentoEletronico(pTransacao, pGrupo, pEmpresa, pFilial, pXml, _Dados);
                _Retorno.erro = _Cancelamento.erro;
                _Retorno.mensagem = _Cancelamento.mensagem;
            }
            else
            {
                using (var _Repositorio = new xmldocumentoeletronicoRepositorio(pTransacao.getContext()))
                {
                    // The lookup is scoped to grupo, empresa and filial, so a key is stored once
                    // per filial; a repeat import is reported by message only, not as an error.
                    if (_Repositorio.BuscarPorChave(pGrupo, pEmpresa, pFilial, _Dados.chaveacesso) == null)
                    {
                        // The sequence value is drawn from the database sequence before the
                        // insert, and the complete document text is kept in xml.
                        _Repositorio.Adicionar(new xmldocumentoeletronico
                        {
                            sequencia = _Repositorio.NextVal("manutencao.xmldocumentoeletronico_sequencia_seq"),
                            grupo = pGrupo,
                            empresa = pEmpresa,
                            filial = pFilial,
                            modelo = Modelo(_Dados.tipodocumento),
                            chaveacesso = _Dados.chaveacesso,
                            cnpjcpfcodigoemissor = _Dados.cnpjcpfcodigoemissor,
                            versaolayout = _Dados.versaolayout,
                            origem = pOrigem,
                            situacao = SituacaoAutorizado,
                            xml = pXml.OuterXml,
                            dtinc = DateTime.Now
                        });
                        _Repositorio.SaveAll();
                        _Retorno.mensagem = "XML importado.";
                    }
                    else
                    {
                        _Retorno.mensagem = "XML já importado.";
                    }
                }
            }

            // Only failures are logged, as warnings, using the key the caller passed, which can be
            // null even when the XML carried one.
            if (_Retorno.erro)
                plog.GravarLog(enuTipoLog.Warning, ToString() + ".IncluirXmlDocumentoEletronico", _Retorno.mensagem, null, null, pGrupo, pEmpresa, pFilial, chaveacesso: pChave);
            return _Retorno;
        }

        /// <summary>
        /// Marca como cancelado o documento já gravado da chave do evento e guarda o XML do evento.
        /// </summary>
        private retIncluirCancelamentoXmlDocumentoEletronico IncluirCancelamentoXmlDocumentoEletronico(Transacao pTransacao, int pGrupo, int pEmpresa, int pFilial, XmlDocument pXml, retBuscaDadosConteudoXml pDados)
        {
            var _Retorno = new retIncluirCancelamentoXmlDocumentoEletronico();
            using (var _Repositorio = new xmldocumentoeletronicoRepositorio(pTransacao.getContext()))
            {
                // A cancellation can only update a document already stored under the same grupo,
                // empresa, filial and key; otherwise it returns an error and nothing is written.
                var _Documento = _Repositorio.BuscarPorChave(pGrupo, pEmpresa, pFilial, pDados.chaveacesso);
                if (_Documento == null)
                {
                    _Retorno.erro = true;
                    _Retorno.mensagem = string.Format("Cancelamento recebido para documento não importado: {0}.", pDados.chaveacesso);
                    return _Retorno;
                }

                _Documento.situacao = SituacaoCancelado;
                _Documento.xmlcancelamento = pXml.OuterXml;
                _Documento.dtalt = DateTime.Now;
                // There is no check on the current situacao, so a repeated cancellation for the
                // same key overwrites xmlcancelamento and dtalt again.
                _Repositorio.Atualizar(_Documento, "situacao", "xmlcancelamento", "dtalt");
                _Repositorio.SaveAll();
                _Retorno.mensagem = "Cancelamento importado.";
            }
            return _Retorno;
        }

        /// <summary>
        /// Tipo, emissor, versão do leiaute e chave de acesso de um XML de documento (proc ou documento) ou de um evento de cancelamento.
        /// </summary>
        private retBuscaDadosConteudoXml BuscaDadosConteudoXml(XmlDocument pXml)
        {
            var _Retorno = new retBuscaDadosConteudoXml();
            XmlElement _Raiz = pXml.DocumentElement;
            // A document without a root element gives an empty name, which matches no type and
            // ends in the unrecognized-type error.
            string _Nome = (_Raiz == null ? "" : _Raiz.LocalName);
            // A root matches a type when its name ends with it (procEventoCTe), starts with the
            // lowercase type plus Proc (cteProc, nfeProc, mdfeProc) or equals it; the first match
            // in the order MDFe, CTe, NFe wins.
            string _Tipo = new[] { "MDFe", "CTe", "NFe" }.FirstOrDefault(t => _Nome.EndsWith(t, StringComparison.OrdinalIgnoreCase) || _Nome.StartsWith(t.ToLower() + "Proc", StringComparison.OrdinalIgnoreCase) || _Nome == t);
            if (_Tipo == null)
            {
                _Retorno.erro = true;
                _Retorno.mensagem = string.Format("XML de tipo não reconhecido: {0}.", _Nome);
                return _Retorno;
            }
            // The matched text is parsed as a TipoDocumento member name, so all three strings must
            // exist in that enum.
            _Retorno.tipodocumento = (TipoDocumento)Enum.Parse(typeof(TipoDocumento), _Tipo);

            if (XmlEvento(pXml))
            {
                XmlNode _InfEvento = Elemento(_Raiz, "infEvento");
                string _TipoEvento = Texto(_InfEvento, "tpEvento");
                if (_TipoEvento != TipoEventoCancelamento)
                {
                    _Retorno.erro = true;
                    _Retorno.mensagem = string.Format("Evento {0} não tratado: só o cancelamento ({1}) é importado.", _TipoEvento, TipoEventoCancelamento);
                    return _Retorno;
                }
                // The key is read from chMDFe, chCTe or chNFe according to the type, and the
                // issuer from the first CNPJ under infEvento, falling back to CPF.
                _Retorno.chaveacesso = Texto(_InfEvento, "ch" + _Tipo);
                _Retorno.cnpjcpfcodigoemissor = Texto(_InfEvento, "CNPJ") ?? Texto(_InfEvento, "CPF");
                // The layout version is the versao attribute on the parent of infEvento;
                // GetAttribute gives an empty string when that attribute is absent.
                _Retorno.versaolayout = (_InfEvento == null || _InfEvento.ParentNode == null ? null : ((XmlElement)_InfEvento.ParentNode).GetAttribute("versao"));
            }
            else
            {
                // The CT-e element is spelled infCte, so only that type name is adjusted; the
                // other lookups are infMDFe and infNFe.
                XmlElement _Inf = Elemento(_Raiz, "inf" + (_Tipo == "CTe" ? "Cte" : _Tipo)) as XmlElement;
                string _Id = (_Inf == null ? "" : _Inf.GetAttribute("Id"));
                // An Id longer than 44 characters keeps its last 44: an Id of 47 characters drops
                // the first 3. An Id of exactly 44 is used as it is, and a shorter one yields
                // null.
                _Retorno.chaveacesso = (_Id.Length > 44 ? _Id.Substring(_Id.Length - 44) : (_Id.Length == 44 ? _Id : null));
                XmlNode _Emitente = Elemento(_Inf, "emit");
                _Retorno.cnpjcpfcodigoemissor = Texto(_Emitente, "CNPJ") ?? Texto(_Emitente, "CPF");
                _Retorno.versaolayout = (_Inf == null ? null : _Inf.GetAttribute("versao"));
            }

            // This final length check also catches event keys that are missing or not 44
            // characters long.
            if (string.IsNullOrEmpty(_Retorno.chaveacesso) || _Retorno.chaveacesso.Length != 44)
            {
                _Retorno.erro = true;
                _Retorno.mensagem = string.Format("Chave de acesso não encontrada no XML ({0}).", _Nome);
            }
            return _Retorno;
        }

        private static bool XmlEvento(XmlDocument pXml)
        {
            // Any root whose local name contains evento, in any letter case, is treated as an
            // event.
            return pXml.DocumentElement != null && pXml.DocumentElement.LocalName.IndexOf("evento", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static int Modelo(TipoDocumento pTipo)
        {
            // CTe maps to 57 and MDFe to 58; every other type, which here means NFe, maps to 55.
            return (pTipo == TipoDocumento.CTe ? 57 : (pTipo == TipoDocumento.MDFe ? 58 : 55));
        }

        /// <summary>Primeiro descendente de pNo com o nome local dado (qualquer namespace).</summary>
        private static XmlNode Elemento(XmlNode pNo, string pNomeLocal)
        {
            // The XPath searches descendants only, never pNo itself, and returns the first match
            // in document order.
            return (pNo == null ? null : pNo.SelectSingleNode(".//*[local-name()='" + pNomeLocal + "']"));
        }

        private static string Texto(XmlNode pNo, string pNomeLocal)
        {
            XmlNode _No = Elemento(pNo, pNomeLocal);
            // A missing element gives null, which lets callers chain CNPJ and CPF with ??; an
            // empty CNPJ element gives an empty string, which stops that fallback.
            return (_No == null ? null : _No.InnerText.Trim());
        }
        #endregion XML de documento eletrônico
    }
}
