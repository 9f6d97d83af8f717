namespace Repositorio.Util
{
    /// <summary>
    /// Envio de arquivos por FTPS (TLS explícito), pelo cliente FTP do framework em modo passivo.
    /// </summary>
    public class FTPSHelper
    {
        protected readonly FTPHelperExportacao ftp;

        /// <param name="pModoCriptografia">exportacaoarquivo.ftpmodocriptografia; o cliente do framework só faz TLS explícito</param>
        public FTPSHelper(string pServidor, int pPorta, string pUsuario, string pSenha, string pCaminhoPasta, int? pModoCriptografia)
            : this(pServidor, pPorta, pUsuario, pSenha, pCaminhoPasta, true)
        {
        }

        protected FTPSHelper(string pServidor, int pPorta, string pUsuario, string pSenha, string pCaminhoPasta, bool pModoPassivo)
        {
            // Every FTPS helper turns on explicit TLS for both channels.
            ftp = new FTPHelperExportacao(pServidor, pUsuario, pSenha, pPorta.ToString(), pCaminhoPasta, pModoPassivo) { ssl = true };
        }

        /// <summary>Envia o arquivo; 1 quando enviado (uma falha de conexão ou do servidor lança a exceção).</summary>
        public int Upload(byte[] pConteudo, string pNomeArquivo)
        {
            ftp.uploadByteArray(pNomeArquivo, pConteudo);
            // Only 1 is ever returned; any failure throws instead.
            return 1;
        }
    }

    /// <summary>
    /// O envio FTPS escolhido pelo parâmetro UsarUploadFTPWinSCP. O WinSCP não está disponível: envia pelo mesmo cliente
    /// FTP do framework, com o modo de conexão do registro (ftptipoconexao = 1: passivo).
    /// </summary>
    public class FTPSHelperWinSCP : FTPSHelper
    {
        /// <summary>
        /// Only pTipoConexao 1 gives passive mode; any other value, such as 0 or 2, uses active
        /// mode.
        /// </summary>
        public FTPSHelperWinSCP(string pServidor, int pPorta, string pUsuario, string pSenha, string pCaminhoPasta, int? pModoCriptografia, int pTipoConexao)
            : base(pServidor, pPorta, pUsuario, pSenha, pCaminhoPasta, pTipoConexao == 1)
        {
        }
    }
}
