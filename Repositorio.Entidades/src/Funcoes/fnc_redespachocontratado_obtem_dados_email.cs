/*
 * Gathers the data for one email: company and filial identifiers, the unidade contact fields, the
 * redespacho party's razaosocial, integration email and identifier, and the nullable
 * codigousuario, tipodocumento and dtemissao. Every contact value is a string, so it can be null
 * or empty, and nothing here checks format.
 */
using System;
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_redespachocontratado_obtem_dados_email
    {
        public string nomeempresa { get; set; }
        public string cnpjfilial { get; set; }
        public string inscricaoestadualfilial { get; set; }
        public string cepunidade { get; set; }
        public string foneunidade { get; set; }
        public string faxunidade { get; set; }
        public string emailunidade { get; set; }
        public string razaosocialredespacho { get; set; }
        public string emailintegracaodocumentoeletronico { get; set; }
        public string cnpjcpfcodigoredespacho { get; set; }
        public int? codigousuario { get; set; }
        public int? tipodocumento { get; set; }
        public DateTime? dtemissao { get; set; }
    }
}
