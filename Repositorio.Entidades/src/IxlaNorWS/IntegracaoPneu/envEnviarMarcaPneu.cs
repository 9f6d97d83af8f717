namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Envio do Xml que gera a integração com aferineu marca do pneu
    /// </summary>
    public class envEnviarMarcaPneu
    {
        /// <summary>
        /// Kept explicitly because the two-argument constructor would otherwise remove the
        /// parameterless one needed for deserialization.
        /// </summary>
        public envEnviarMarcaPneu() { }

        /// <summary>
        /// Cria um envio para integração aferineu marca do pneu
        /// </summary>
        /// <param name="pIdContaIntegracaoPneu"></param>
        /// <param name="pCodigo"></param>
        public envEnviarMarcaPneu(int pIdContaIntegracaoPneu, string pCodigo)
        {
            idcontaintegracaopneu = pIdContaIntegracaoPneu;
            // codigo is not checked, so null or empty passes through.
            codigo = pCodigo;
        }

        /// <summary>
        /// Identifica a conta de destino da integração
        /// </summary>
        public int idcontaintegracaopneu { get; set; }

        /// <summary>
        /// Código da marca do pneu.
        /// </summary>
        public string codigo { get; set; }
    }
}
