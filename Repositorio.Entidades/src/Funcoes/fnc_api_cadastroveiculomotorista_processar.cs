namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Unlike the other cadastro result classes, padrao and ativoinativo are non-nullable int. An
    /// omitted value reads as 0, and "not sent" cannot be told apart from 0.
    /// </summary>
    public class fnc_api_cadastroveiculomotorista_processar
    {
        /// <summary>
	    /// False = Sem nenhum erro, True = Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        /// <summary>
	    /// Mensagem caso tenha apresentado algum erro.
        /// </summary>
        public string mensagem { get; set; }

        /// <summary>
	    /// CPF/CNPJ do Motorista alocado no Veículo.
        /// </summary>
        public string cnpjcpfmotorista { get; set; }

        /// <summary>
	    /// Padrão do Veículo alocado no Motorista.
        /// </summary>
        public int padrao { get; set; }

        /// <summary>
	    /// Ativo/Inativo do Veículo alocado no Motorista.
        /// </summary>
        public int ativoinativo { get; set; }

    }
}
