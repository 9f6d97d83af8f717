using System;

namespace Repositorio.Services.PelvivioImportEdi
{
    /// <summary>Mensagem da importação de um arquivo de uma programação EDI (gravada em ediprogramacao_log por OnComplete).</summary>
    public class EdiProgramacao_Log
    {
        public int sequencia { get; set; }
        public string mensagem { get; set; }
        public DateTime dtinc { get; set; }

        public EdiProgramacao_Log(int pSequencia, string pMensagem)
        {
            sequencia = pSequencia;
            mensagem = pMensagem;
            // Set when the message is built, so dtinc records that moment rather than when
            // OnComplete saves it.
            dtinc = DateTime.Now;
        }
    }
}
