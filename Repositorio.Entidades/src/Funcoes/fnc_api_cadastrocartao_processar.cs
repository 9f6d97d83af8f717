namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Result shape for card registration. Every member except erro is nullable, so a field the
    /// source leaves out stays null rather than 0. erro is a plain bool that reads false until set,
    /// so a new instance reports success.
    /// </summary>
    public class fnc_api_cadastrocartao_processar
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
	    /// Cartão padrão.
        /// </summary>
        public int? cartaopadrao { get; set; }

        /// <summary>
	    /// Ativo/Inativo.
        /// </summary>
        public int? ativoinativo { get; set; }

        /// <summary>
	    /// CNPJ/CPF da Administradora.
        /// </summary>
        public string cnpjcpfadministradora { get; set; }

        /// <summary>
	    /// CNPJ/CPF do Favorecido.
        /// </summary>
        public string cnpjcpffavorecido { get; set; }

        /// <summary>
	    /// CNPJ/CPF do Responsavel.
        /// </summary>
        public string cnpjcpfresponsavel { get; set; }

        /// <summary>
	    /// Número do Cartão.
        /// </summary>
        public string numerocartao { get; set; }

        /// <summary>
	    /// Utilização.
        /// </summary>
        public int? utilizacao { get; set; }

        /// <summary>
	    /// Código do Banco.
        /// </summary>
        public int? codigobanco { get; set; }

        /// <summary>
	    /// Nome do Favorecido.
        /// </summary>
        public string nomefavorecido { get; set; }

        /// <summary>
	    /// Tipo de Favorecido para o Adiantamento.
        /// </summary>
        public int? tipofavorecidoadiantamento { get; set; }

        /// <summary>
	    /// Tipo de Favorecido para o Saldo.
        /// </summary>
        public int? tipofavorecidosaldo { get; set; }

    }
}
