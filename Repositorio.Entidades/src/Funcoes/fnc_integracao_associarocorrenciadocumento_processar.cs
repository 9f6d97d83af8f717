using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Status result with Erro, Mensagem and Exceptioncontext (lower-case c in context), plain
     /// auto-properties only.
     /// </summary>
     public class fnc_integracao_associarocorrenciadocumento_processar
     {

        public bool Erro { get; set; }

        public string Mensagem { get; set; }

        public string Exceptioncontext { get; set; }




     }

}
