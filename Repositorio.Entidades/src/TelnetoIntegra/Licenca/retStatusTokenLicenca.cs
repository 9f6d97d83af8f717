namespace Repositorio.Entidades.TelnetoIntegra.Licenca
{
    /// <summary>
    /// autorizado reads false until set, so a new instance denies the token. idProd and idCli are
    /// nullable here but not in tokenLicenca, so copying between them needs a null check.
    /// </summary>
    public class retStatusTokenLicenca
    {
        /// <summary>
        /// False = Sem nenhum erro, True= Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }
        /// <summary>
        /// Mensagem caso tenha apresentado algum erro.
        /// </summary>
        public string mensagem { get; set; }
        
        /// <summary>
	    /// Retorna se esta autorizado a liberação do token.
        /// </summary>
        public bool autorizado { get; set; }

        /// <summary>
        /// Retorna código do produto do token Acesso Web / Integra Web
        /// </summary>
        public long? idProd { get; set; }

        /// <summary>
        /// Retorna código do cliente do token Acesso Web / Integra Web
        /// </summary>
        public long? idCli { get; set; }

        /// <summary>
        /// Retorna CNPJ do cliente do token Acesso Web / Integra Web
        /// </summary>
        public string cnpj { get; set; }
    }
}
