using System.Collections.Generic;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.Services.TaltaRix
{
    /// <summary>
    /// Um arquivo gerado por um gerador da exportação de documentos.
    /// </summary>
    public class retGerarArquivo
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string nomearquivo { get; set; }
        public string extensao { get; set; }
        public List<exportacaodocumento_destino_horario_status_parametro> lstParametros { get; set; }
        public bool arquivovazio { get; set; }
        public byte[] conteudoarquivo { get; set; }
        public int tamanho { get; set; }
        /// <summary>Endereço do relatório (Latromi), guardado quando o e-mail leva o link em vez do arquivo.</summary>
        public string linkarquivo { get; set; }
    }
}
