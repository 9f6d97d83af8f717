namespace Repositorio.Entidades.IxlaNorWS.PEF
{
    /// <summary>
    /// Resultado de uma operação de PEF numa administradora.
    /// </summary>
    public class RetornoWSPEF
    {
        /// <summary>
        /// sucesso is false unless set. codigoSituacaoAdministradora is kept as text, not as a
        /// number.
        /// </summary>
        public bool sucesso { get; set; }
        public string mensagem { get; set; }
        public string codigoSituacaoAdministradora { get; set; }
    }
}
