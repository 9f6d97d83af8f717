/*
 * Card holder data kept as flat scalar fields rather than nested objects: document number and
 * type, name, RG and its UF, birth date, address split into street, number, complement, district,
 * country, UF, city and CEP, phone and mobile as DDD plus number, and email.
 */
using System;

namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Portador do cartão.
    /// </summary>
    public class Portador
    {
        public string documentonumero { get; set; }
        public TipoDocumentoPessoa documentotipo { get; set; }
        public string nome { get; set; }
        public string rg { get; set; }
        public string ufrg { get; set; }
        public DateTime dtNascimento { get; set; }
        public string enderecologradouro { get; set; }
        /// <summary>
        /// endereconumero is an int, so an unset number reads 0, and letters or leading zeros
        /// cannot be stored.
        /// </summary>
        public int endereconumero { get; set; }
        public string enderecocomplemento { get; set; }
        public string enderecobairro { get; set; }
        public string enderecopais { get; set; }
        public string enderecouf { get; set; }
        public string enderecocidade { get; set; }
        public string enderecocep { get; set; }
        public string telefoneddd { get; set; }
        public string telefonenumero { get; set; }
        public string celularddd { get; set; }
        public string celularnumero { get; set; }
        public string email { get; set; }
    }
}
