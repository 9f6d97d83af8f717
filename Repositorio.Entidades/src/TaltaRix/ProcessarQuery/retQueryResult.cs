namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    /// <summary>
    /// Acknowledgement carrying only erro and mensagem; no ids come back.
    /// </summary>
    public class retQueryResult
    {
        /// <summary>
        /// False = Sem nenhum erro, True= Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        public string mensagem { get; set; }
    }
}
