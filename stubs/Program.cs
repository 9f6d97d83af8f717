// Programa dos stand-ins (substitutos) dos serviços externos usados pelo Repositorio em testes e execuções locais.
// Nenhum destes serviços é o real: cada arquivo de serviço responde somente às chamadas que o código faz,
// calculando a resposta a partir da requisição e do seu estado em memória.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Stubs
{
    /// <summary>
    /// Um serviço substituto, atendido a partir de um prefixo de caminho.
    /// </summary>
    public interface IServicoStub
    {
        string prefixo { get; }

        /// <summary>
        /// Atende a requisição; pCaminho é o caminho após o prefixo, sem barras nas pontas.
        /// </summary>
        void Atender(Requisicao pRequisicao, string pCaminho);
    }

    /// <summary>
    /// A requisição recebida, com o corpo já lido, e as formas de responder.
    /// </summary>
    public class Requisicao
    {
        #region Atributos
        public static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly HttpListenerContext contexto;
        #endregion Atributos

        #region Propriedades
        public string metodo { get { return contexto.Request.HttpMethod; } }

        public string corpo { get; private set; }

        public HttpListenerRequest request { get { return contexto.Request; } }
        #endregion Propriedades

        #region Construtores
        public Requisicao(HttpListenerContext pContexto)
        {
            contexto = pContexto;
            using (StreamReader _Leitor = new StreamReader(pContexto.Request.InputStream, Encoding.UTF8))
            {
                corpo = _Leitor.ReadToEnd();
            }
        }
        #endregion Construtores

        #region Métodos Públicos
        /// <summary>
        /// O corpo lido como objeto JSON; null se não for um objeto JSON.
        /// </summary>
        public Dictionary<string, object> CorpoJson()
        {
            try
            {
                return Json.DeserializeObject(corpo) as Dictionary<string, object>;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// O valor de um campo de um objeto JSON; null quando o objeto ou o campo não existe.
        /// </summary>
        public static object Campo(Dictionary<string, object> pJson, string pCampo)
        {
            object _Valor;
            return (pJson != null && pJson.TryGetValue(pCampo, out _Valor) ? _Valor : null);
        }

        public void Responder(int pStatus, object pObjeto)
        {
            ResponderTexto(pStatus, Json.Serialize(pObjeto), "application/json; charset=utf-8");
        }

        public void ResponderTexto(int pStatus, string pTexto, string pContentType = "text/plain; charset=utf-8")
        {
            byte[] _Bytes = Encoding.UTF8.GetBytes(pTexto ?? string.Empty);
            contexto.Response.StatusCode = pStatus;
            contexto.Response.ContentType = pContentType;
            contexto.Response.ContentLength64 = _Bytes.Length;
            contexto.Response.OutputStream.Write(_Bytes, 0, _Bytes.Length);
            contexto.Response.OutputStream.Close();
        }

        /// <summary>
        /// Responde um arquivo (Content-Disposition com o nome dado).
        /// </summary>
        public void ResponderArquivo(string pNomeArquivo, string pConteudo, string pContentType)
        {
            contexto.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + pNomeArquivo + "\"");
            ResponderTexto(200, pConteudo, pContentType);
        }

        public void NaoEncontrado()
        {
            ResponderTexto(404, string.Format("stubs: {0} {1} não existe.", metodo, request.Url.AbsolutePath));
        }

        /// <summary>
        /// Responde 405 e retorna false quando o método não é o esperado.
        /// </summary>
        public bool ExigirMetodo(string pMetodo)
        {
            if (string.Equals(metodo, pMetodo, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            ResponderTexto(405, string.Format("stubs: {0} espera {1}.", request.Url.AbsolutePath, pMetodo));
            return false;
        }
        #endregion Métodos Públicos
    }

    public static class Program
    {
        #region Atributos
        private static List<IServicoStub> servicos;
        #endregion Atributos

        #region Main
        public static int Main(string[] pArgs)
        {
            int _Porta = 5080;
            if (pArgs.Length > 0 && !int.TryParse(pArgs[0], out _Porta))
            {
                Console.Error.WriteLine("uso: Stubs.exe [porta]");
                return 1;
            }

            Reiniciar();

            string _Endereco = string.Format("http://127.0.0.1:{0}/", _Porta);
            HttpListener _Ouvinte = new HttpListener();
            _Ouvinte.Prefixes.Add(_Endereco);
            _Ouvinte.Start();
            Console.WriteLine("stubs: ouvindo em " + _Endereco);

            while (true)
            {
                HttpListenerContext _Contexto = _Ouvinte.GetContext();
                if (_Contexto.Request.HttpMethod == "POST" && _Contexto.Request.ContentLength64 < 0 && _Contexto.Request.Headers["Transfer-Encoding"] == null)
                {
                    // POST sem Content-Length: o HttpListener do Mono já respondeu 411; nada é executado.
                    continue;
                }

                try
                {
                    Atender(new Requisicao(_Contexto));
                }
                catch (Exception _Excecao)
                {
                    Console.Error.WriteLine("stubs: erro em {0}: {1}", _Contexto.Request.Url, _Excecao);
                    try
                    {
                        _Contexto.Response.StatusCode = 500;
                        _Contexto.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion Main

        #region Métodos Privados
        /// <summary>
        /// Cria os serviços com estado vazio (também pelo controle POST /_reset).
        /// </summary>
        private static void Reiniciar()
        {
            servicos = new List<IServicoStub>
            {
                new LatromiLcpManager(),
                new GlobusCadastro(),
                new TelnetoIntegraServico(),
                new PefEdiws(),
                new GpsPamcary(),
                new ExtrattaServico(),
                new AferineuApi(),
                new DrateVioVirtual2(),
                new RoteirizacaoEntregas(),
                new CercaEletronica(),
                new SolriRaServico(),
                new ValePedagioServico(),
                new TicketLogServico(),
                new IxlaNorWSArquivo(),
                new LatromiRelatorio(),
                new IxlaNorWSIntegracaoIntechLog(),
                new MultiCTe("CTe.svc"),
                new MultiCTe("MDFe.svc"),
                new CyvelorPedidos()
            };
        }

        private static void Atender(Requisicao pRequisicao)
        {
            string _Caminho = pRequisicao.request.Url.AbsolutePath;

            if (_Caminho == "/_reset")
            {
                if (pRequisicao.ExigirMetodo("POST"))
                {
                    Reiniciar();
                    pRequisicao.Responder(200, new { reiniciado = true });
                }
                return;
            }

            foreach (IServicoStub _Servico in servicos)
            {
                if (_Caminho.StartsWith(_Servico.prefixo, StringComparison.OrdinalIgnoreCase))
                {
                    _Servico.Atender(pRequisicao, _Caminho.Substring(_Servico.prefixo.Length).Trim('/'));
                    return;
                }
            }

            pRequisicao.NaoEncontrado();
        }
        #endregion Métodos Privados
    }
}
