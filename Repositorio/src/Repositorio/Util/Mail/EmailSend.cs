using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Repositorio.Util.Mail
{
    /// <summary>
    /// Um e-mail a enviar. Endereços múltiplos separados por ";" ou ",".
    /// </summary>
    public class EmailSend
    {
        public string destinatario { get; set; }
        public string remetente { get; set; }
        public string titulo { get; set; }
        public string corpoEmail { get; set; }
        public bool IsCorpoEmailHtml { get; set; }
        /// <summary>
        /// Null keeps MailMessage's default. When set, Smtp uses it for the subject as well.
        /// </summary>
        public Encoding corpoEmailEncoding { get; set; }
        /// <summary>1 normal, 2 alta, 3 baixa.</summary>
        public int prioridade { get; set; }
        public string copia { get; set; }
        public string copiaOculta { get; set; }
        public string retornarPara { get; set; }
        /// <summary>Anexos: nome do arquivo, conteúdo.</summary>
        public Dictionary<string, byte[]> anexos { get; set; }
        /// <summary>Imagem do logotipo, anexada em linha (cid:logoEmpresa) para o corpo HTML.</summary>
        public Stream logoEmpresa { get; set; }
        /// <summary>Recusa o envio quando o remetente não é um endereço válido.</summary>
        public bool verificarEmailRemetente { get; set; }
        /// <summary>Usa o endereço de retorno, quando válido, como remetente (a conta fica como Sender).</summary>
        public bool permitirEmailRetornoComoRemetente { get; set; }
    }

    /// <summary>
    /// erro is false only after the server accepted the message. mensagem then holds "Enviado.".
    /// </summary>
    public class EmailResponse
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        /// <summary>Message-ID do e-mail enviado.</summary>
        public string idMensagem { get; set; }
    }
}
