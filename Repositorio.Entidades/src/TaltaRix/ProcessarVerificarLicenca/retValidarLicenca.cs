using System;

namespace Repositorio.Entidades.TaltaRix.ProcessarVerificarLicenca
{
    /// <summary>
    /// dtvalidade may be null, so test HasValue before treating it as an expiry date.
    /// </summary>
    public class retValidarLicenca
    {
        /// <summary>
        /// False = Sem nenhum erro, True= Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        /// <summary>
        /// CNPJ da filial licenciada.
        /// </summary>
        public string cnpj { get; set; }

        public int situacao { get; set; }

        public string token { get; set; }

        public DateTime? dtvalidade { get; set; }
    }
}
