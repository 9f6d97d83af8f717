/*
 * Payee of a trip payment: documents, personal data, address, phone and mobile, company, and the
 * means of payment with its card or bank account. The constructor creates the document list and
 * each nested object, so callers can set their fields without null checks. tipo reads its value
 * from the text held in tipoStr.
 */
using System;
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Favorecido de um pagamento; tipoStr guarda o tipo (TipoFavorecido) como texto.
    /// </summary>
    public class Favorecido
    {
        public List<Documento> documentoN { get; set; }
        public string nome { get; set; }
        public DateTime dtNascimento { get; set; }
        public Endereco endereco { get; set; }
        public Telefone telefone { get; set; }
        public Telefone celular { get; set; }
        public string email { get; set; }
        public Empresa empresa { get; set; }
        public string tipoStr { get; set; }
        public TipoFavorecido tipo
        {
            get
            {
                int _Tipo;
                // tipoStr "2" gives PROPRIETARIO; null, "" or "abc" give 0, which names no member;
                // "9" is cast as is and names none either.
                return int.TryParse(tipoStr, out _Tipo) ? (TipoFavorecido)_Tipo : 0;
            }
        }
        public MeioPagamento meioPagamento { get; set; }
        public Cartao cartao { get; set; }
        public ContaBancaria conta { get; set; }

        public Favorecido()
        {
            documentoN = new List<Documento>();
            endereco = new Endereco();
            telefone = new Telefone();
            celular = new Telefone();
            empresa = new Empresa();
            cartao = new Cartao();
            conta = new ContaBancaria();
        }
    }
}
