/*
 * Result record combining an erro, mensagem and exceptionContext status with connection settings:
 * a login, current and new password, a production URL, and a proxy host, port and login.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_geradados_macrorastreadora
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptionContext { get; set; }

        public string usuario { get; set; }

        public string senha { get; set; }

        public string novaSenha { get; set; }

        public string urlProducao { get; set; }

        public string enderecoServidorProxy { get; set; }

        /// <summary>
        /// A plain int, so an unset port reads as 0 rather than null; the same holds for
        /// idRastreadoraConfiguracao.
        /// </summary>
        public int portaServidorProxy { get; set; }

        public string usuarioServidorProxy { get; set; }

        public string senhaServidorProxy { get; set; }

        public int idRastreadoraConfiguracao { get; set; }




     }

}
