using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Flat person record: id, grupo and empresa, then identity, birth, nationality, marital
     /// status, address and contact fields, cep, jornadadiaria and a cnpj, all as plain
     /// auto-properties.
     /// </summary>
     public class fnc_integracaoglobuscadastropf_processar
     {

        /// <summary>
        /// id, grupo and empresa are non-nullable and read as 0 when unset; the remaining numbers
        /// and datanascimento are nullable.
        /// </summary>
        public long id { get; set; }

        public int grupo { get; set; }

        public int empresa { get; set; }

        public string cnpjcpfcodigo { get; set; }

        public string matricula { get; set; }

        public System.Nullable<int> tipocolaborador { get; set; }

        public string nome { get; set; }

        public string apelido { get; set; }

        public System.Nullable<DateTime> datanascimento { get; set; }

        public string ufnascimento { get; set; }

        public string municipionascimento { get; set; }

        public System.Nullable<int> sexo { get; set; }

        /// <summary>
        /// Nationality and marital status each come as a nullable code plus a descriptive string,
        /// and nothing here keeps each pair consistent.
        /// </summary>
        public System.Nullable<int> codigonacionalidade { get; set; }

        public string descricaonacionalidade { get; set; }

        public System.Nullable<int> codigoestadocivil { get; set; }

        public string descricaoestadocivil { get; set; }

        public string endereco { get; set; }

        public string numero { get; set; }

        public string bairro { get; set; }

        public string cidade { get; set; }

        public string complemento { get; set; }

        public string uf { get; set; }

        public string telefone { get; set; }

        public string email { get; set; }

        /// <summary>
        /// cep is a nullable int, so it holds no leading zeros and any fixed-width formatting is up
        /// to the caller; the address numero, by contrast, is a string.
        /// </summary>
        public System.Nullable<int> cep { get; set; }

        public System.Nullable<int> jornadadiaria { get; set; }

        public string cnpj { get; set; }




     }

}
