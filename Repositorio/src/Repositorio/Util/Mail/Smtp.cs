/*
 * Sends e-mail over SMTP through the EmailOut contract, whose members are implemented explicitly
 * and so are reached only through an EmailOut reference. Callers must call connect before login or
 * envia, because both use the SmtpClient that connect creates. envia turns an EmailSend into a
 * MailMessage and sends it. It returns success or the error text in an EmailResponse instead of
 * throwing. A non-None SslProtocols value overwrites the process-wide
 * ServicePointManager.SecurityProtocol, so it affects every other connection in the process.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Security.Authentication;

namespace Repositorio.Util.Mail
{
    /// <summary>
    /// Envio de e-mail por SMTP (System.Net.Mail.SmtpClient).
    /// </summary>
    public class Smtp : EmailOut, IDisposable
    {
        #region Atributos
        private SmtpClient cliente;
        #endregion Atributos

        /// <summary>
        /// Versões de TLS aceitas; None deixa as do sistema. O SmtpClient do framework as lê de ServicePointManager.SecurityProtocol.
        /// </summary>
        public SslProtocols SslProtocols { get; set; }

        #region EmailOut
        bool EmailOut.emailValido(string pEmail)
        {
            if (string.IsNullOrWhiteSpace(pEmail))
                return false;
            try
            {
                return new MailAddress(pEmail.Trim()).Address == pEmail.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses port 25 when pPorta is null.
        /// </summary>
        void EmailOut.connect(string pServidor, int? pPorta, bool pSsl)
        {
            cliente = new SmtpClient(pServidor, pPorta ?? 25)
            {
                EnableSsl = pSsl,
                DeliveryMethod = SmtpDeliveryMethod.Network
            };
            if (SslProtocols != SslProtocols.None)
                ServicePointManager.SecurityProtocol = (SecurityProtocolType)SslProtocols;
        }

        /// <summary>
        /// When pAutenticar is false, Credentials becomes null and the message is sent without
        /// authentication.
        /// </summary>
        void EmailOut.login(string pUsuario, string pSenha, bool pAutenticar)
        {
            cliente.UseDefaultCredentials = false;
            cliente.Credentials = pAutenticar ? new NetworkCredential(pUsuario, pSenha) : null;
        }

        EmailResponse EmailOut.envia(EmailSend pEmail)
        {
            // The cast is needed to call emailValido, which is implemented explicitly.
            EmailOut _Saida = this;
            try
            {
                if (pEmail.verificarEmailRemetente && !_Saida.emailValido(pEmail.remetente))
                    return new EmailResponse { erro = true, mensagem = string.Format("Remetente {0} inválido.", pEmail.remetente) };

                using (MailMessage _Mensagem = new MailMessage())
                {
                    // An invalid remetente throws FormatException here, and the catch below turns
                    // it into an error response.
                    _Mensagem.From = new MailAddress(pEmail.remetente);
                    // When this applies, From shows retornarPara and Sender keeps the remetente.
                    // The Message-ID host then also comes from retornarPara.
                    if (pEmail.permitirEmailRetornoComoRemetente && _Saida.emailValido(pEmail.retornarPara))
                    {
                        _Mensagem.Sender = _Mensagem.From;
                        _Mensagem.From = new MailAddress(pEmail.retornarPara);
                    }
                    // Add(string) parses each address, and one bad entry aborts the whole send
                    // through the catch.
                    Enderecos(pEmail.destinatario).ForEach(_Mensagem.To.Add);
                    Enderecos(pEmail.copia).ForEach(_Mensagem.CC.Add);
                    Enderecos(pEmail.copiaOculta).ForEach(_Mensagem.Bcc.Add);
                    Enderecos(pEmail.retornarPara).ForEach(_Mensagem.ReplyToList.Add);
                    _Mensagem.Subject = pEmail.titulo;
                    _Mensagem.Body = pEmail.corpoEmail;
                    _Mensagem.IsBodyHtml = pEmail.IsCorpoEmailHtml;
                    if (pEmail.corpoEmailEncoding != null)
                    {
                        _Mensagem.BodyEncoding = pEmail.corpoEmailEncoding;
                        _Mensagem.SubjectEncoding = pEmail.corpoEmailEncoding;
                    }
                    // 2 maps to High and 3 maps to Low. Any other value, including 0 or 1, maps to
                    // Normal.
                    _Mensagem.Priority = pEmail.prioridade == 2 ? MailPriority.High : pEmail.prioridade == 3 ? MailPriority.Low : MailPriority.Normal;
                    if (pEmail.anexos != null)
                    {
                        foreach (var _Anexo in pEmail.anexos)
                            _Mensagem.Attachments.Add(new Attachment(new MemoryStream(_Anexo.Value), _Anexo.Key, MediaTypeNames.Application.Octet));
                    }
                    if (pEmail.logoEmpresa != null)
                    {
                        // The ContentId lets an HTML body reference the image as cid:logoEmpresa.
                        Attachment _Logo = new Attachment(pEmail.logoEmpresa, "logo", MediaTypeNames.Image.Jpeg) { ContentId = "logoEmpresa" };
                        _Logo.ContentDisposition.Inline = true;
                        _Mensagem.Attachments.Add(_Logo);
                    }
                    // The Message-ID is 32 hex digits from the GUID plus the From host. It is
                    // returned in idMensagem.
                    string _IdMensagem = string.Format("<{0}@{1}>", Guid.NewGuid().ToString("N"), _Mensagem.From.Host);
                    _Mensagem.Headers.Add("Message-ID", _IdMensagem);

                    cliente.Send(_Mensagem);
                    return new EmailResponse { erro = false, mensagem = "Enviado.", idMensagem = _IdMensagem };
                }
            }
            catch (Exception ex)
            {
                // Appends the inner exception's message, which often carries the real cause behind
                // a generic send failure.
                return new EmailResponse { erro = true, mensagem = ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message };
            }
        }
        #endregion EmailOut

        private static System.Collections.Generic.List<string> Enderecos(string pEnderecos)
        {
            return (pEnderecos ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(e => e.Trim()).Where(e => e.Length > 0).ToList();
        }

        /// <summary>
        /// The null check lets Dispose run even when connect was never called.
        /// </summary>
        public void Dispose()
        {
            if (cliente != null)
                cliente.Dispose();
        }
    }
}
