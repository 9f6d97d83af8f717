namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Envio do Xml que gera a integração com aferineu filial
    /// </summary>
    public class envEnviarFilial
    {
        /// <summary>
        /// Must stay: declaring the other constructor removes the implicit parameterless one, which
        /// serializers and object initializers rely on.
        /// </summary>
        public envEnviarFilial() { }

        /// <summary>
        /// Cria um envio para integração aferineu filial
        /// </summary>
        /// <param name="pIdContaIntegracaoPneu"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pFilial"></param>
        public envEnviarFilial(int pIdContaIntegracaoPneu, int pGrupo, int pEmpresa, int pFilial)
        {
            // Arguments map one to one onto the properties; none are checked, so zero ids pass
            // through.
            idcontaintegracaopneu = pIdContaIntegracaoPneu;
            grupo = pGrupo;
            empresa = pEmpresa;
            filial = pFilial;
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
        /// Id da filial
        /// </summary>
        public int filial { get; set; }
    }
}
