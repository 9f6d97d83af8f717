/*
 * Trip insertion request: contracting party and unit by document, client id, contract, card,
 * vehicle plate and category, departure, origin and destination as country, state and city, toll
 * options, documents and installments. The constructor creates the party, contract and place
 * objects empty, so callers fill their fields in place.
 */
using System;
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Viagem (ou contrato de frete) enviada ao GPS Pamcary.
    /// </summary>
    public class envInserirViagem
    {
        public PessoaDocumento contratante { get; set; }
        public PessoaDocumento unidade { get; set; }
        public long idCliente { get; set; }
        public Contrato contrato { get; set; }
        public Cartao cartao { get; set; }
        public string veiculoPlaca { get; set; }
        public string veiculoCategoria { get; set; }
        public DateTime dtPartida { get; set; }
        public Local origemPais { get; set; }
        public Local origemEstado { get; set; }
        public Cidade origemCidade { get; set; }
        public Local destinoPais { get; set; }
        public Local destinoEstado { get; set; }
        public Cidade destinoCidade { get; set; }
        public Pedagio pedagio { get; set; }
        public List<DocumentoViagem> documentoN { get; set; }
        public List<Parcela> parcelaN { get; set; }

        /// <summary>
        /// cartao, pedagio, documentoN and parcelaN are not created here and stay null until
        /// assigned.
        /// </summary>
        public envInserirViagem()
        {
            contratante = new PessoaDocumento();
            unidade = new PessoaDocumento();
            contrato = new Contrato();
            origemPais = new Local();
            origemEstado = new Local();
            origemCidade = new Cidade();
            destinoPais = new Local();
            destinoEstado = new Local();
            destinoCidade = new Cidade();
        }
    }
}
