namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    public class retBuscarCadastroCliente
    {
        /// <summary>
        /// False = Sem nenhum erro, True= Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        /// <summary>
        /// idcliente is nullable; a null means no client was found, so test HasValue before using
        /// it.
        /// </summary>
        public string mensagem { get; set; }

        /// <summary>
        /// Código do cliente no TelnetoIntegra; nulo quando não encontrado.
        /// </summary>
        public int? idcliente { get; set; }
    }
}
