namespace Repositorio.Entidades.TaltaRix.ProcessarLatromiLogins
{
    /// <summary>
    /// Sessão de usuário devolvida pelo Latromi em /api/user-sessions.
    /// </summary>
    public class retUserSessions
    {
        /// <summary>
        /// starttime and endtime arrive as text, not DateTime, and must be parsed; check endtime
        /// for null before parsing, since an open session has none.
        /// </summary>
        public string username { get; set; }

        public string sessionid { get; set; }

        public int app { get; set; }

        /// <summary>
        /// Início da sessão, "yyyy-MM-ddTHH:mm:ss".
        /// </summary>
        public string starttime { get; set; }

        /// <summary>
        /// Fim da sessão, "yyyy-MM-ddTHH:mm:ss"; nulo enquanto a sessão está aberta.
        /// </summary>
        public string endtime { get; set; }
    }
}
