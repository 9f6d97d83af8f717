namespace Repositorio.Util.Mail
{
    /// <summary>
    /// Saída de e-mail: conexão ao servidor, autenticação e envio.
    /// </summary>
    public interface EmailOut
    {
        bool emailValido(string pEmail);
        /// <summary>
        /// Smtp uses port 25 when pPorta is null.
        /// </summary>
        void connect(string pServidor, int? pPorta, bool pSsl);
        /// <summary>
        /// Call after connect. Smtp puts the credentials on the client that connect created.
        /// </summary>
        void login(string pUsuario, string pSenha, bool pAutenticar);
        EmailResponse envia(EmailSend pEmail);
    }
}
