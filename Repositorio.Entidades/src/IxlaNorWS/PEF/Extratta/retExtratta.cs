namespace Repositorio.Entidades.IxlaNorWS.PEF.Extratta
{
    /// <summary>
    /// Resposta JSON da Extratta (id da viagem; situação do pagamento na consulta).
    /// </summary>
    public class retExtratta
    {
        /// <summary>
        /// sucesso is false and id and situacao are null until they are set.
        /// </summary>
        public bool sucesso { get; set; }
        public string descricao { get; set; }
        public string id { get; set; }
        public string situacao { get; set; }
    }
}
