namespace Repositorio.Entidades.Helpers.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Valores fixos da integração de pneus. Os motivos são os códigos (eid) de motivo enviados ao serviço como "reason".
    /// </summary>
    public static class Definicoes
    {
        #region Enums
        /// <summary>Parâmetros Não/Sim (também integracaopneu_tipoveiculopneu.estepe: 2 = posição de estepe).</summary>
        public enum isNaoSimParam
        {
            /// <summary>
            /// Values start at 1, so default(isNaoSimParam) is 0 and matches neither member.
            /// </summary>
            Nao = 1,
            Sim = 2
        }

        public enum enumMotivoInclusaoPneu
        {
            /// <summary>
            /// The three motivo enums are separate types even where their values coincide.
            /// </summary>
            PneuSincronizado = 1
        }

        public enum enumMotivoTrocaPneu
        {
            PneuSincronizado = 1
        }

        public enum enumMotivoRemocaoPneu
        {
            PneuNaoPertenceVeiculo = 1
        }
        #endregion Enums
    }
}
