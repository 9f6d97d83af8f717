namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Envio do Xml que gera a integração com aferineu pneu
    /// </summary>
    public class envEnviarPneu
    {
        /// <summary>
        /// Kept so the type can still be built without arguments now that a parameterized
        /// constructor exists.
        /// </summary>
        public envEnviarPneu() { }

        /// <summary>
        /// Cria um envio para integração aferineu pneu
        /// </summary>
        /// <param name="pIdContaIntegracaoPneu"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pNumeroFogo">Número de fogo do pneu</param>
        public envEnviarPneu(int pIdContaIntegracaoPneu, int pGrupo, int pEmpresa, string pNumeroFogo)
        {
            idcontaintegracaopneu = pIdContaIntegracaoPneu;
            grupo = pGrupo;
            empresa = pEmpresa;
            // The fire number is stored as given, so a value such as "007" keeps its leading zeros
            // and is neither trimmed nor checked.
            numerofogo = pNumeroFogo;
        }

        /// <summary>
        /// Identifica a conta de destino da integração
        /// </summary>
        public int idcontaintegracaopneu { get; set; }

        /// <summary>
        /// Id da empresa origem
        /// </summary>
        public int grupo { get; set; }

        /// <summary>
        /// Id da empresa destino
        /// </summary>
        public int empresa { get; set; }

        /// <summary>
        /// Número de fogo do pneu.
        /// </summary>
        public string numerofogo { get; set; }
    }
}
