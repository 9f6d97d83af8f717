/*
 * Wraps one FTP server and folder. Each operation builds a fresh FtpWebRequest through Requisicao,
 * using the stored credentials, the passive flag, binary mode, no keep-alive and the current ssl
 * value, then runs a single command. Upload writes the bytes and then reads the response. The
 * listing reads the detailed directory output line by line and parses each line with
 * FTPArquivoDetalhe.Ler until one name matches, while delete just sends its command. Server or
 * connection failures reach the caller as exceptions from FtpWebRequest. Set ssl before calling a
 * method, because it is read when each request is built.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace Repositorio.Util
{
    /// <summary>
    /// Envio, consulta e exclusão de arquivos numa pasta de um servidor FTP, pelo cliente FTP do framework (FtpWebRequest).
    /// </summary>
    public class FTPHelperExportacao
    {
        #region Atributos
        /// <summary>
        /// Fixed at construction; an empty porta leaves the port out of the address, so the scheme
        /// default applies.
        /// </summary>
        private readonly string servidor;
        private readonly string usuario;
        private readonly string senha;
        private readonly string porta;
        private readonly string caminhoPasta;
        private readonly bool modoPassivo;
        #endregion Atributos

        /// <summary>Liga o TLS explícito (AUTH TLS) no canal de controle e no de dados.</summary>
        public bool ssl { get; set; }

        public FTPHelperExportacao(string pServidor, string pUsuario, string pSenha, string pPorta, string pCaminhoPasta, bool pModoPassivo)
        {
            servidor = pServidor;
            usuario = pUsuario;
            senha = pSenha;
            porta = pPorta;
            caminhoPasta = pCaminhoPasta;
            modoPassivo = pModoPassivo;
        }

        #region Métodos Públicos
        /// <summary>
        /// Getting and disposing the response completes the transfer and raises any server
        /// rejection as a WebException.
        /// </summary>
        public void uploadByteArray(string pNomeArquivo, byte[] pConteudo)
        {
            FtpWebRequest _Requisicao = Requisicao(caminhoPasta, pNomeArquivo, WebRequestMethods.Ftp.UploadFile);
            _Requisicao.ContentLength = pConteudo.Length;
            using (Stream _Envio = _Requisicao.GetRequestStream())
            {
                _Envio.Write(pConteudo, 0, pConteudo.Length);
            }
            using (_Requisicao.GetResponse())
            {
            }
        }

        /// <summary>
        /// Detalhe do arquivo pela listagem da pasta (pPasta vazia: a pasta do construtor), com o nome comparado sem
        /// diferenciar maiúsculas; Size = -1 quando o arquivo não está na listagem.
        /// </summary>
        public FTPArquivoDetalhe listarArquivoDetalhe(string pPasta, string pNomeArquivo)
        {
            // Passing null as the file name makes Requisicao end the address with "/", which the
            // directory listing needs.
            FtpWebRequest _Requisicao = Requisicao(string.IsNullOrEmpty(pPasta) ? caminhoPasta : pPasta, null, WebRequestMethods.Ftp.ListDirectoryDetails);
            using (FtpWebResponse _Resposta = (FtpWebResponse)_Requisicao.GetResponse())
            using (StreamReader _Leitor = new StreamReader(_Resposta.GetResponseStream()))
            {
                string _Linha;
                while ((_Linha = _Leitor.ReadLine()) != null)
                {
                    // Lines Ler cannot parse, such as a header line, return null and are skipped.
                    // The first matching name ends the search.
                    FTPArquivoDetalhe _Detalhe = FTPArquivoDetalhe.Ler(_Linha);
                    if (_Detalhe != null && string.Equals(_Detalhe.Name, pNomeArquivo, StringComparison.OrdinalIgnoreCase))
                        return _Detalhe;
                }
            }
            // Callers tell "absent" from an empty file by Size -1, not by null.
            return new FTPArquivoDetalhe { Name = pNomeArquivo, Size = -1 };
        }

        public void deleteFile(string pNomeArquivo)
        {
            using (Requisicao(caminhoPasta, pNomeArquivo, WebRequestMethods.Ftp.DeleteFile).GetResponse())
            {
            }
        }
        #endregion Métodos Públicos

        #region Métodos Privados
        private FtpWebRequest Requisicao(string pPasta, string pNomeArquivo, string pMetodo)
        {
            // Trims slashes at both ends of each non-empty part and joins them: folder "/saida/"
            // and "a.txt" give "saida/a.txt"; an empty folder gives just "a.txt".
            string _Caminho = string.Join("/", new[] { pPasta, pNomeArquivo }.Where(p => !string.IsNullOrEmpty(p)).Select(p => p.Trim('/')));
            string _Endereco = string.Format("ftp://{0}{1}/{2}", servidor, string.IsNullOrEmpty(porta) ? "" : ":" + porta, _Caminho);
            if (pNomeArquivo == null)
                _Endereco = _Endereco.TrimEnd('/') + "/";
            FtpWebRequest _Requisicao = (FtpWebRequest)WebRequest.Create(_Endereco);
            _Requisicao.Method = pMetodo;
            _Requisicao.Credentials = new NetworkCredential(usuario, senha);
            _Requisicao.UsePassive = modoPassivo;
            _Requisicao.UseBinary = true;
            // Each request closes its connection, so every call logs in again.
            _Requisicao.KeepAlive = false;
            _Requisicao.EnableSsl = ssl;
            return _Requisicao;
        }
        #endregion Métodos Privados
    }

    /// <summary>
    /// Uma linha da listagem detalhada (formato Unix "ls -l" ou o do IIS/DOS) de uma pasta FTP.
    /// </summary>
    public class FTPArquivoDetalhe
    {
        public string Name { get; set; }
        public long Size { get; set; }

        /// <summary>
        /// Fields are split on runs of spaces, so the name is rejoined with single spaces. Size
        /// must be plain digits under NumberStyles.None, with no sign or separators.
        /// </summary>
        internal static FTPArquivoDetalhe Ler(string pLinha)
        {
            string[] _Partes = pLinha.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            long _Tamanho;
            // Unix layout: with nine or more fields, the fifth is the size and the ninth onward
            // the name; a line whose fifth field is 1234 and ninth is a.txt gives Size 1234, Name
            // "a.txt".
            if (_Partes.Length >= 9 && long.TryParse(_Partes[4], NumberStyles.None, CultureInfo.InvariantCulture, out _Tamanho))
                return new FTPArquivoDetalhe { Size = _Tamanho, Name = string.Join(" ", _Partes.Skip(8)) };
            // IIS/DOS layout: date, time, size, then the name. A "<DIR>" entry fails the number
            // parse and is dropped.
            if (_Partes.Length >= 4 && long.TryParse(_Partes[2], NumberStyles.None, CultureInfo.InvariantCulture, out _Tamanho))
                return new FTPArquivoDetalhe { Size = _Tamanho, Name = string.Join(" ", _Partes.Skip(3)) };
            return null;
        }
    }
}
