namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    /// <summary>
    /// iderro is text here, unlike the int? IdErro of the other Smartec returns, so moving it
    /// between them needs parsing.
    /// </summary>
    public class retConsultarWS
    {
        /// <summary>
        /// Erro
        /// </summary>
        public bool erro { get; set; }
        /// <summary>
        /// Mensagem
        /// </summary>
        public string mensagem { get; set; }
        /// <summary>
        /// Json envio
        /// </summary>
        public string jsonenvio { get; set; }
        /// <summary>
        /// JSON Retorno
        /// </summary>
        public string jsonretorno { get; set; }
        /// <summary>
        /// Id de erro da consulta
        /// </summary>
        public string iderro { get; set; }
    }
}
