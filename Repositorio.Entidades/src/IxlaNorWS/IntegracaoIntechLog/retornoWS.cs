namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog
{
    public partial class retornoWS
    {
        /// <summary>
        /// Erro
        /// </summary>
        public bool erro { get; set; }
        /// <summary>
        /// Mensagem
        /// </summary>
        public string mensagem { get; set; }
    }
}
