namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Resposta JSON do GPS Pamcary a InsertTrip: a do contrato de frete mais o id da viagem.
    /// </summary>
    public class retInserirViagem : retContratoFrete
    {
        /// <summary>
        /// It adds only id; sucesso and descricao come from retContratoFrete.
        /// </summary>
        public string id { get; set; }
    }
}
