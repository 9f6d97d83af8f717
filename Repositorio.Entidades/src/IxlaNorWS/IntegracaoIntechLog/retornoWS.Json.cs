namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog
{
    public partial class retornoWS
    {
        /// <summary>
        /// JSON devolvido pelo serviço IntegracaoIntechLog do IxlaNorWS.
        /// </summary>
        public string jsonRetorno { get; set; }
    }
}
