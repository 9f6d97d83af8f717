// Stand-in (substituto) do web service SOAP DrateVioVirtual2 do EDIWS (DrateVio/EDIWS/DrateVioVirtual2.asmx), chamado
// por Repositorio.Services.IxlaNorWS.DratevioVirtual2 e DratevioVirtual2IWS.CTe (documentos eletrônicos: envio,
// consulta, exportação, cancelamento, inutilização, sincronização). Não é o serviço real: lê o envelope SOAP
// (document/literal), guarda em memória os lotes, documentos, eventos e inutilizações recebidos e responde a partir deles.
// Controle: GET _documentos, GET _lotes, POST _status {"emOperacao": false} (serviço fora de operação).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace Stubs
{
    public class DrateVioVirtual2 : IServicoStub
    {
        #region Tipos
        private class Documento
        {
            public string chave;
            public int tipoDocumento, grupo, empresa, filial, unidade, diferenciador, serie, numero;
            public string uf;
            public long numeroLote;
            public string xml;
            public string situacao = "Autorizado";
            public string justificativa;
            public List<string> eventos = new List<string>();
        }
        #endregion Tipos

        #region Atributos
        private readonly List<Documento> documentos = new List<Documento>();
        /// <summary>Lotes recebidos: chave "grupo|empresa|uf|tipo|lote" -> recibo.</summary>
        private readonly Dictionary<string, long> lotes = new Dictionary<string, long>();
        private readonly HashSet<long> recibos = new HashSet<long>();
        private readonly List<string> inutilizacoes = new List<string>();
        private long ultimoRecibo = 100000;
        private bool emOperacao = true;
        #endregion Atributos

        public string prefixo { get { return "/DrateVio/EDIWS/DrateVioVirtual2.asmx"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            switch (pCaminho)
            {
                case "":
                    AtenderSoap(pRequisicao);
                    return;
                case "_documentos":
                    pRequisicao.Responder(200, documentos.Select(d => new { d.chave, d.grupo, d.empresa, d.filial, d.unidade, d.serie, d.numero, d.numeroLote, d.situacao, d.xml }).ToList());
                    return;
                case "_lotes":
                    pRequisicao.Responder(200, lotes.Select(l => new { lote = l.Key, recibo = l.Value }).ToList());
                    return;
                case "_status":
                    if (pRequisicao.ExigirMetodo("POST"))
                    {
                        emOperacao = !Equals(Requisicao.Campo(pRequisicao.CorpoJson(), "emOperacao"), false);
                        pRequisicao.Responder(200, new { emOperacao });
                    }
                    return;
            }
            pRequisicao.NaoEncontrado();
        }

        private void AtenderSoap(Requisicao pRequisicao)
        {
            string _Operacao;
            Dictionary<string, string> _P;
            if (!SoapDrateVio.Ler(pRequisicao, out _Operacao, out _P)) return;
            string _Resultado = Executar(_Operacao, _P);
            if (_Resultado == null)
            {
                SoapDrateVio.Falha(pRequisicao, "soap:Client", "Operação " + _Operacao + " não existe.");
                return;
            }
            SoapDrateVio.ResponderXml(pRequisicao, _Operacao, _Resultado);
        }
        #endregion Atender

        #region Operações
        /// <summary>
        /// O conteúdo de &lt;OperacaoResult&gt;; null para operação desconhecida.
        /// </summary>
        private string Executar(string pOperacao, Dictionary<string, string> pP)
        {
            switch (pOperacao)
            {
                case "Versao":
                    return Texto("DrateVioVirtual2 (stand-in) 1.0");
                case "ConsultarStatusServico":
                    return emOperacao ? Simples(true, "107 - Serviço em Operação") : Simples(false, "108 - Serviço Paralisado Momentaneamente");
                case "ConsultarStatusServicoVirtualContigencia":
                    {
                        string _Svc = (Valor(pP, "servicoVirtualContingencia") ?? "").ToUpperInvariant();
                        if (_Svc != "SVC-AN" && _Svc != "SVC-RS" && _Svc != "SVC-SP")
                            return Simples(false, "Serviço virtual de contingência " + _Svc + " inválido.");
                        return emOperacao ? Simples(true, "107 - Serviço em Operação (" + _Svc + ")") : Simples(false, "108 - Serviço Paralisado Momentaneamente (" + _Svc + ")");
                    }
                case "EnviarLoteDocumentoEletronicoLote":
                    return ReceberLote(Chave(pP, "grupo", "empresa", "uf", "tipoDocumento", "numeroLote"), "Lote");
                case "EnviarEventoCCe":
                    return ReceberLote(Chave(pP, "grupo", "empresa", "uf", "CCe", "numeroLote"), "Lote de eventos CC-e");
                case "EnviarDocumentoEletronicoXml":
                    return ReceberDocumento(pP);
                case "RetornoRecepcaoDocumentoEletronicoLote":
                    {
                        long _Recibo = SoapDrateVio.Long(pP, "numeroRecibo");
                        return recibos.Contains(_Recibo)
                            ? Retorno("1", "Recibo " + _Recibo + ": lote processado.", _Recibo)
                            : Retorno("2", "Recibo " + _Recibo + " não encontrado.", _Recibo);
                    }
                case "ConsultarDocumentoEletronico":
                case "ConsultarDocumentoEletronicoTerceiro":
                    {
                        Documento _D = PorChave(Valor(pP, "chaveAcessoDocumento"));
                        return Texto(_D == null ? "217|Documento não consta na base de dados" : (_D.situacao == "Cancelado" ? "101|Cancelamento homologado" : "100|Autorizado o uso"));
                    }
                case "ExportXml":
                    {
                        Documento _D = PorChave(Valor(pP, "chaveAcessoDocumento"));
                        return Texto(_D == null ? "" : _D.xml);
                    }
                case "ExportXmlCancelamento":
                    return Texto(XmlCancelamento(PorChave(Valor(pP, "chaveAcessoDocumento"))));
                case "ExportXmlDynamic":
                    {
                        Documento _D = documentos.FirstOrDefault(d => d.tipoDocumento == SoapDrateVio.Int(pP, "tipoDocumento") && MesmasChaves(d, pP, "numeroSequencia"));
                        return Texto(SoapDrateVio.Int(pP, "finalidade") == 2 ? XmlCancelamento(_D) : (_D == null ? "" : _D.xml));
                    }
                case "CancelamentoDocumentoEletronico":
                    {
                        Documento _D = documentos.FirstOrDefault(d => d.tipoDocumento == SoapDrateVio.Int(pP, "tipoDocumento") && MesmasChaves(d, pP, "numeroSequencia"));
                        string _Justificativa = (Valor(pP, "justificativa") ?? "").Trim();
                        if (_D == null) return Simples(false, "Documento não encontrado.");
                        if (_D.situacao != "Autorizado") return Simples(false, "Documento " + _D.chave + " está " + _D.situacao + ".");
                        if (_Justificativa.Length < 15) return Simples(false, "A justificativa deve ter ao menos 15 caracteres.");
                        _D.situacao = "Cancelado";
                        _D.justificativa = _Justificativa;
                        _D.eventos.Add("110111");
                        return Simples(true, "135 - Cancelamento homologado: " + _D.chave);
                    }
                case "InutilizarDocumento":
                    {
                        string _Chave = Valor(pP, "chaveAcesso") ?? "";
                        Documento _D = PorChave(_Chave);
                        if (_D != null && _D.situacao == "Autorizado") return Simples(false, "Documento " + _Chave + " autorizado não pode ser inutilizado.");
                        if (_D != null) _D.situacao = "Inutilizado";
                        inutilizacoes.Add(_Chave);
                        return Simples(true, "102 - Inutilização de número homologada: " + _Chave);
                    }
                case "InutilizarFaixa":
                    {
                        int _Inicial = SoapDrateVio.Int(pP, "numeroInicial"), _Final = SoapDrateVio.Int(pP, "numeroFinal");
                        if (_Final < _Inicial) return Simples(false, "Faixa inválida: número final menor que o inicial.");
                        if (documentos.Any(d => d.grupo == SoapDrateVio.Int(pP, "grupo") && d.empresa == SoapDrateVio.Int(pP, "empresa") && d.filial == SoapDrateVio.Int(pP, "filial") && d.serie == SoapDrateVio.Int(pP, "serie") && d.numero >= _Inicial && d.numero <= _Final))
                            return Simples(false, "A faixa contém documento autorizado.");
                        inutilizacoes.Add(string.Format("{0}/{1}-{2}", Valor(pP, "serie"), _Inicial, _Final));
                        return Simples(true, string.Format("102 - Inutilização homologada: série {0}, números {1} a {2}.", Valor(pP, "serie"), _Inicial, _Final));
                    }
                case "InutilizarLote":
                    {
                        var _DoLote = documentos.Where(d => d.grupo == SoapDrateVio.Int(pP, "grupo") && d.empresa == SoapDrateVio.Int(pP, "empresa") && d.uf == Valor(pP, "UF") && d.numeroLote == SoapDrateVio.Long(pP, "numeroLote")).ToList();
                        if (_DoLote.Count == 0) return "<RetornoDrateVioVirtual2Simples>" + Simples(false, "Lote " + Valor(pP, "numeroLote") + " não encontrado.") + "</RetornoDrateVioVirtual2Simples>";
                        StringBuilder _Itens = new StringBuilder();
                        foreach (Documento _D in _DoLote)
                        {
                            bool _Pode = _D.situacao != "Autorizado";
                            if (_Pode) { _D.situacao = "Inutilizado"; inutilizacoes.Add(_D.chave); }
                            _Itens.Append("<RetornoDrateVioVirtual2Simples>").Append(Simples(_Pode, _Pode ? "102 - Inutilização homologada: " + _D.chave : "Documento " + _D.chave + " autorizado não pode ser inutilizado.")).Append("</RetornoDrateVioVirtual2Simples>");
                        }
                        return _Itens.ToString();
                    }
                case "SincronizarDocumentoEletronico":
                    {
                        Documento _D = PorChave(Valor(pP, "chaveAcessoDocumento"));
                        return _D == null ? Simples(false, "Documento não encontrado.") : Simples(true, "Documento " + _D.chave + " sincronizado: " + _D.situacao + ".");
                    }
                case "SincronizarEventos":
                    {
                        Documento _D = PorChave(Valor(pP, "chaveAcessoDocumento"));
                        return _D == null ? Simples(false, "Documento não encontrado.") : Simples(true, string.Format("{0} evento(s) sincronizado(s) de {1}.", _D.eventos.Count, _D.chave));
                    }
                case "ConsultarNFeDestinatario":
                case "DownloadNFeDestinatario":
                case "DownloadNFeDestinatarioSeq":
                    {
                        int _Quantidade = documentos.Count(d => d.tipoDocumento != 2 && d.grupo == SoapDrateVio.Int(pP, "grupo") && d.empresa == SoapDrateVio.Int(pP, "empresa") && d.filial == SoapDrateVio.Int(pP, "filial"));
                        return Simples(true, string.Format("{0} NF-e destinada(s) à filial {1}.", _Quantidade, Valor(pP, "filial")));
                    }
                case "DownloadNFeDistribuicaoDFe":
                    {
                        string _Chave = Valor(pP, "chaveAcesso") ?? "";
                        if (_Chave.Length != 44 || !_Chave.All(char.IsDigit)) return Simples(false, "Chave de acesso " + _Chave + " inválida.");
                        Documento _D = PorChave(_Chave);
                        return _D == null ? Simples(false, "Documento " + _Chave + " não encontrado na distribuição.") : Simples(true, "Documento " + _Chave + " baixado.");
                    }
                default:
                    return null;
            }
        }

        private string ReceberLote(string pChaveLote, string pDescricao)
        {
            if (lotes.ContainsKey(pChaveLote))
                return Retorno("2", pDescricao + " já recebido (recibo " + lotes[pChaveLote] + ").", lotes[pChaveLote]);
            long _Recibo = ++ultimoRecibo;
            lotes[pChaveLote] = _Recibo;
            recibos.Add(_Recibo);
            return Retorno("1", pDescricao + " recebido com sucesso.", _Recibo);
        }

        private string ReceberDocumento(Dictionary<string, string> pP)
        {
            if (string.IsNullOrEmpty(Valor(pP, "chaveAcessoWS")))
                return Retorno("2", "Chave de acesso ao EDIWS não informada.", 0);
            if (!emOperacao)
                return Retorno("2", "108 - Serviço Paralisado Momentaneamente.", 0);
            XmlDocument _Xml = new XmlDocument();
            try
            {
                _Xml.LoadXml(Valor(pP, "xmlDocumento") ?? "");
            }
            catch (XmlException _Erro)
            {
                return Retorno("2", "225 - XML mal formado: " + _Erro.Message, 0);
            }
            XmlElement _InfCte = _Xml.GetElementsByTagName("infCte").OfType<XmlElement>().FirstOrDefault();
            string _Id = _InfCte == null ? "" : _InfCte.GetAttribute("Id");
            if (!_Id.StartsWith("CTe") || _Id.Length != 47)
                return Retorno("2", "Id do infCte inválido: " + _Id, 0);
            string _Chave = _Id.Substring(3);
            if (PorChave(_Chave) != null)
                return Retorno("2", "204 - Duplicidade de CT-e: " + _Chave, 0);
            documentos.Add(new Documento
            {
                chave = _Chave, xml = _Xml.OuterXml, tipoDocumento = SoapDrateVio.Int(pP, "tipoDocumento"),
                grupo = SoapDrateVio.Int(pP, "grupo"), empresa = SoapDrateVio.Int(pP, "empresa"), filial = SoapDrateVio.Int(pP, "filial"), unidade = SoapDrateVio.Int(pP, "unidade"),
                diferenciador = SoapDrateVio.Int(pP, "diferenciadorNumero"), serie = SoapDrateVio.Int(pP, "serie"), numero = SoapDrateVio.Int(pP, "numeroSequencia"),
                uf = Valor(pP, "uf"), numeroLote = SoapDrateVio.Long(pP, "numeroLote")
            });
            long _Recibo = ++ultimoRecibo;
            recibos.Add(_Recibo);
            return Retorno("1", "100 - Autorizado o uso do CT-e " + _Chave, _Recibo);
        }
        #endregion Operações

        #region Auxiliares
        private Documento PorChave(string pChave)
        {
            return documentos.FirstOrDefault(d => d.chave == (pChave ?? "").Trim());
        }

        private bool MesmasChaves(Documento pD, Dictionary<string, string> pP, string pNumero)
        {
            return pD.grupo == SoapDrateVio.Int(pP, "grupo") && pD.empresa == SoapDrateVio.Int(pP, "empresa") && pD.filial == SoapDrateVio.Int(pP, "filial") && pD.unidade == SoapDrateVio.Int(pP, "unidade")
                && pD.diferenciador == SoapDrateVio.Int(pP, "diferenciadorNumero") && pD.serie == SoapDrateVio.Int(pP, "serie") && pD.numero == SoapDrateVio.Int(pP, pNumero);
        }

        private static string XmlCancelamento(Documento pD)
        {
            if (pD == null || pD.situacao != "Cancelado")
                return "";
            return string.Format("<procEventoCTe xmlns=\"http://www.portalfiscal.inf.br/cte\"><eventoCTe><infEvento><chCTe>{0}</chCTe><tpEvento>110111</tpEvento><detEvento><evCancCTe><descEvento>Cancelamento</descEvento><xJust>{1}</xJust></evCancCTe></detEvento></infEvento></eventoCTe></procEventoCTe>",
                pD.chave, SecurityElement.Escape(pD.justificativa));
        }

        private static string Chave(Dictionary<string, string> pP, params string[] pNomes)
        {
            return string.Join("|", pNomes.Select(n => Valor(pP, n) ?? n));
        }

        private static string Valor(Dictionary<string, string> pP, string pNome)
        {
            string _Valor;
            return pP.TryGetValue(pNome, out _Valor) ? _Valor : null;
        }

        private static string Texto(string pTexto)
        {
            return SecurityElement.Escape(pTexto ?? "");
        }

        private static string Simples(bool pCodigo, string pDescricao)
        {
            return string.Format("<CodigoRetorno>{0}</CodigoRetorno><DescricaoRetorno>{1}</DescricaoRetorno>", pCodigo ? "true" : "false", SecurityElement.Escape(pDescricao));
        }

        private static string Retorno(string pSituacao, string pMensagem, long pRecibo)
        {
            return string.Format("<SituacaoProcessamento>{0}</SituacaoProcessamento><Mensagem>{1}</Mensagem><NumeroRecibo>{2}</NumeroRecibo>", pSituacao, SecurityElement.Escape(pMensagem), pRecibo);
        }

        #endregion Auxiliares
    }
}
