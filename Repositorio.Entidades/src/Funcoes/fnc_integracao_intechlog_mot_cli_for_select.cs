using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Result with Erro, Mensagem and Exceptioncontext, an int InsertOrUpdate defaulting to 0, and
     /// the record payload carried as a JSON string in JsonCadastro.
     /// </summary>
     public class fnc_integracao_intechlog_mot_cli_for_select
     {

				public bool Erro { get; set; }

				public string Mensagem { get; set; }

				public string Exceptioncontext { get; set; }

				public int InsertOrUpdate { get; set; }

				public string JsonCadastro { get; set; }




     }

}
