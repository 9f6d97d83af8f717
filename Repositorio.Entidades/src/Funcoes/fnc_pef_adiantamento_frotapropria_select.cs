/*
 * Carries one record: the contracting and contracted parties, vehicle, trailers and their owners,
 * route ends, totals, valepedagio settings and the favorecido and deposit details for the
 * adiantamento. No logic is attached, so the defaults matter. Non-nullable ints and decimals read
 * 0 and DateTime fields read DateTime.MinValue when they are never set. Strings read null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Repositorio.Entidades.Funcoes
{
    public class fnc_pef_adiantamento_frotapropria_select
    {
        /// <summary>
        /// grupo, empresa, filial and unidade are non-nullable here, unlike the nullable keys in
        /// sibling classes, so an unset part reads 0.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        public long sequenciapef { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public decimal valorfretereferencia { get; set; }
        public int integracao { get; set; }
        public string cnpjfilialcontratante { get; set; }
        public int filialcontratanteexterior { get; set; }
        public string cnpjfilialmatriz { get; set; }
        public string cnpjcpfcontratado { get; set; }
        public string nomecontratado { get; set; }
        public string cpfcontratadoresponsavel { get; set; }
        /// <summary>
        /// documentoViagem is the only camel-cased property in this class; a binder that matches
        /// names case-sensitively needs that exact spelling.
        /// </summary>
        public string documentoViagem { get; set; }
        public int contratantediferentefilial { get; set; }
        public string cnpjcpfcontratante { get; set; }
        public string razaosocialcontratante { get; set; }
        public string idviagemadministradora { get; set; }
        public string numeroprotocoloabertura { get; set; }
        public int tipofrotaveiculo { get; set; }
        public int codigoadministradora { get; set; }
        public string cnpjadministradora { get; set; }
        /// <summary>
        /// The vehicle and each of the three trailers has its own owner field; only
        /// proprietarioveiculo also has a name and a numerorntrc beside it.
        /// </summary>
        public string veiculo { get; set; }
        public string carreta1 { get; set; }
        public string carreta2 { get; set; }
        public string carreta3 { get; set; }
        public string proprietarioveiculo { get; set; }
        public string nomeproprietarioveiculo { get; set; }
        public string numerorntrcproprietarioveiculo { get; set; }
        public string proprietariocarreta1 { get; set; }
        public string proprietariocarreta2 { get; set; }
        public string proprietariocarreta3 { get; set; }
        public string cnpjcpfcodigomotorista { get; set; }
        public string cnpjcpfcodigodestinatario { get; set; }
        public string cnpjcpfcodigoremetente { get; set; }
        public string cnpjcpfcodigopagadorfrete { get; set; }
        /// <summary>
        /// The three dates are non-nullable, so an unset one reads DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime dtinclusaopagamentoeletronicofrete { get; set; }
        public DateTime dtprevisaosaida { get; set; }
        public DateTime dtprevisaochegada { get; set; }
        /// <summary>
        /// pesototalcarga is the only nullable decimal; each valortotal figure reads 0 when unset.
        /// </summary>
        public decimal? pesototalcarga { get; set; }
        public decimal valortotalfrete { get; set; }
        public decimal valortotalinss { get; set; }
        public decimal valortotalirrf { get; set; }
        public decimal valortotalsestsenat { get; set; }
        public decimal valortotalpedagio { get; set; }
        public string categoriaveiculo { get; set; }
        public string paisorigem { get; set; }
        public string uforigem { get; set; }
        public string cidadeorigem { get; set; }
        public string bairroorigem { get; set; }
        /// <summary>
        /// The codigoibge values are nullable ints, while cep values are strings, so any leading
        /// zeros in cep are kept.
        /// </summary>
        public int? codigoibgeuforigem { get; set; }
        public int? codigoibgecidadeorigem { get; set; }
        public string ceporigem { get; set; }
        public string paisdestino { get; set; }
        public string ufdestino { get; set; }
        public string cidadedestino { get; set; }
        public string bairrodestino { get; set; }
        public int? codigoibgeufdestino { get; set; }
        public int? codigoibgecidadedestino { get; set; }
        public string cepdestino { get; set; }
        public int viagem { get; set; }
        /// <summary>
        /// The valepedagio settings are a route string plus three ints that read 0 when unset.
        /// </summary>
        public string caminhovalepedagio { get; set; }
        public int idavoltavalepedagio { get; set; }
        public int formapagamentovalepedagio { get; set; }
        public int roteirizarvalepedagio { get; set; }
        public string cnpjcpfcodigofavorecidoadiantamento { get; set; }
        public string nomefavorecidoadiantamento { get; set; }
        public string numerorntrcfavorecidoadiantamento { get; set; }
        public int tipofavorecidoadiantamento { get; set; }
        public string numerocartaoadiantamento { get; set; }
        public int formapagamentoadiantamento { get; set; }
        /// <summary>
        /// Agencia and conta each appear as three separate strings (full, semdigito, digito);
        /// nothing in this class keeps the three consistent.
        /// </summary>
        public int tipocontadepositofreteadiantamento { get; set; }
        public int bancodepositofreteadiantamento { get; set; }
        public string agenciadepositofreteadiantamento { get; set; }
        public string agenciasemdigitodepositofreteadiantamento { get; set; }
        public string digitoagenciadepositofreteadiantamento { get; set; }
        public string contadepositofreteadiantamento { get; set; }
        public string contasemdigitodepositofreteadiantamento { get; set; }
        public string digitocontadepositofreteadiantamento { get; set; }
    }
}
