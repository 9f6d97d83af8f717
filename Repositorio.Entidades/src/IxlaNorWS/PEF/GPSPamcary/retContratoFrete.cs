namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Resposta JSON do GPS Pamcary.
    /// </summary>
    public class retContratoFrete
    {
        /// <summary>
        /// This is the base of retInserirViagem. sucesso is false unless it is set.
        /// </summary>
        public bool sucesso { get; set; }
        public string descricao { get; set; }
    }
}
