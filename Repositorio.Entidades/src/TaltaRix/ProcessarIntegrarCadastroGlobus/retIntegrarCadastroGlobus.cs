namespace Repositorio.Entidades.TaltaRix.ProcessarIntegrarCadastroGlobus
{
    /// <summary>
    /// Resposta do serviço de cadastro de pessoas do Globus.
    /// </summary>
    public class retIntegrarCadastroGlobus
    {
        /// <summary>
        /// False = Sem nenhum erro, True= Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        /// <summary>
        /// Free text returned with the result; decide success from erro, not from this field.
        /// </summary>
        public string mensagem { get; set; }

        /// <summary>
        /// Código da pessoa no Globus.
        /// </summary>
        public string codigoexterno { get; set; }
    }
}
