namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2
{
    /// <summary>
    /// Mensagem de validação de um documento eletrônico, com o complemento que diz a que documento ela se refere.
    /// </summary>
    public class MessageWithComplement
    {
        public string Mensagem { get; set; }

        public string Complemento { get; set; }

        /// <summary>
        /// Without a complement, ToString returns only the message.
        /// </summary>
        public static MessageWithComplement NewMessage(string pMensagem)
        {
            return NewMessage(pMensagem, null);
        }

        public static MessageWithComplement NewMessage(string pMensagem, string pComplemento)
        {
            return new MessageWithComplement { Mensagem = pMensagem, Complemento = pComplemento };
        }

        public override string ToString()
        {
            // A null or empty complement gives the bare message. "NF 10" with "Valor inválido"
            // gives "NF 10: Valor inválido".
            return string.IsNullOrEmpty(Complemento) ? Mensagem : Complemento + ": " + Mensagem;
        }
    }
}
