namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Envio do Xml que gera a integração com aferineu do modelo de pneu
    /// </summary>
    public class envEnviarModeloPneu
    {
        /// <summary>
        /// Kept explicitly; without it only the two-argument constructor would exist and
        /// deserializing into this type would fail.
        /// </summary>
        public envEnviarModeloPneu() { }

        /// <summary>
        /// Cria um envio para integração aferineu modelo do pneu
        /// </summary>
        /// <param name="pIdContaIntegracaoPneu"></param>
        /// <param name="pCodigo"></param>
        public envEnviarModeloPneu(int pIdContaIntegracaoPneu, string pCodigo)
        {
            idcontaintegracaopneu = pIdContaIntegracaoPneu;
            // No validation here, so the caller must supply the model code.
            codigo = pCodigo;
        }

        /// <summary>
        /// Identifica a conta de destino da integração
        /// </summary>
        public int idcontaintegracaopneu { get; set; }

        /// <summary>
        /// Código do modelo do pneu.
        /// </summary>
        public string codigo { get; set; }
    }
}
