using System;
using System.IO;
using System.Net;

namespace Repositorio.Util
{
    /// <summary>
    /// Download de uma página ou arquivo por HTTP GET.
    /// </summary>
    public static class WebPage
    {
        public class retWebPage
        {
            /// <summary>Nome do arquivo: o do Content-Disposition, senão o último segmento do caminho.</summary>
            public string nomeArquivo { get; set; }
            public MemoryStream conteudoArquivo { get; set; }
        }

        /// <summary>GET em pUrl com o tempo limite dado (ms); lança WebException quando não obtém a resposta.</summary>
        public static retWebPage get(string pUrl, int pTimeOut)
        {
            HttpWebRequest _Requisicao = (HttpWebRequest)WebRequest.Create(pUrl);
            _Requisicao.Method = "GET";
            // Timeout bounds getting the response. ReadWriteTimeout bounds each read of the body,
            // so a slow download can take longer than pTimeOut in total.
            _Requisicao.Timeout = pTimeOut;
            _Requisicao.ReadWriteTimeout = pTimeOut;
            // Error statuses throw WebException here, before any content is read.
            using (HttpWebResponse _Resposta = (HttpWebResponse)_Requisicao.GetResponse())
            using (Stream _Corpo = _Resposta.GetResponseStream())
            {
                retWebPage _Retorno = new retWebPage { conteudoArquivo = new MemoryStream() };
                _Corpo.CopyTo(_Retorno.conteudoArquivo);
                // Rewound so the caller reads from the start.
                _Retorno.conteudoArquivo.Position = 0;
                string _Disposicao = _Resposta.Headers["Content-Disposition"];
                if (!string.IsNullOrEmpty(_Disposicao))
                {
                    try
                    {
                        // A malformed header throws FormatException. The name then comes from the
                        // URL.
                        _Retorno.nomeArquivo = new System.Net.Mime.ContentDisposition(_Disposicao).FileName;
                    }
                    catch (FormatException)
                    {
                    }
                }
                if (string.IsNullOrEmpty(_Retorno.nomeArquivo))
                    _Retorno.nomeArquivo = Path.GetFileName(_Resposta.ResponseUri.AbsolutePath);
                return _Retorno;
            }
        }
    }
}
