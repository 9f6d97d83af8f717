namespace Repositorio.Entidades.Funcoes
{
    public class fnc_api_cadastrofornecedor_processar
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
	    /// Ação.
        /// </summary>
        public string acao { get; set; }

        /// <summary>
	    /// CPF/CNPJ.
        /// </summary>
        public string cnpjcpf { get; set; }

        /// <summary>
	    /// CPF/CNPJ da Filial Vinculado.
        /// </summary>
        public string cnpjcpffilialvinculado { get; set; }

        /// <summary>
	    /// CPF/CNPJ Filial Alocado.
        /// </summary>
        public string cnpjcpffilialalocado { get; set; }

        /// <summary>
	    /// Código da Unidade Vinculado.
        /// </summary>
        public int? codigounidadevinculado { get; set; }

        /// <summary>
	    /// Código da Unidade Alocado.
        /// </summary>
        public int? codigounidadealocado { get; set; }

        /// <summary>
	    /// Tipo de Cadastro.
        /// </summary>
        public int? tipocadastro { get; set; }

        /// <summary>
	    /// Razão Social.
        /// </summary>
        public string razaosocial { get; set; }

        /// <summary>
	    /// Nome Fantasia.
        /// </summary>
        public string nomefantasia { get; set; }

        /// <summary>
	    /// Número do Cadastro do Contribuinte Estrangeiro.
        /// </summary>
        public string numerocadastrocontribuinteestrangeiro { get; set; }

        /// <summary>
	    /// Ativo/Inativo.
        /// </summary>
        public int? ativoinativo { get; set; }

        /// <summary>
	    /// CNPJ/CPF Holding.
        /// </summary>
        public string cnpjcpfcodigoholding { get; set; }

        /// <summary>
	    /// TAC Equiparado.
        /// </summary>
        public int? tacequiparado { get; set; }

        /// <summary>
	    /// Ignorar a Geração da PEF.
        /// </summary>
        public int? ignorageracaopef { get; set; }

        /// <summary>
	    /// Número do CEP.
        /// </summary>
        public string numerocep { get; set; }

        /// <summary>
	    /// País.
        /// </summary>
        public string pais { get; set; }

        /// <summary>
	    /// UF.
        /// </summary>
        public string uf { get; set; }

        /// <summary>
	    /// Cidade.
        /// </summary>
        public string cidade { get; set; }

        /// <summary>
	    /// Bairro.
        /// </summary>
        public string bairro { get; set; }

        /// <summary>
	    /// Logradouro.
        /// </summary>
        public string logradouro { get; set; }

        /// <summary>
	    /// Número do Endereço.
        /// </summary>
        public string numeroendereco { get; set; }

        /// <summary>
	    /// Complemento.
        /// </summary>
        public string complemento { get; set; }

        /// <summary>
	    /// Latitude.
        /// </summary>
        public string latitude { get; set; }

        /// <summary>
	    /// Longitude.
        /// </summary>
        public string longitude { get; set; }

        /// <summary>
	    /// DDI Fone.
        /// </summary>
        public string ddifone { get; set; }

        /// <summary>
	    /// DDD Fone.
        /// </summary>
        public string dddfone { get; set; }

        /// <summary>
	    /// Fone.
        /// </summary>
        public string fone { get; set; }

        /// <summary>
	    /// DDI Fax.
        /// </summary>
        public string ddifax { get; set; }

        /// <summary>
	    /// DDD Fax.
        /// </summary>
        public string dddfax { get; set; }

        /// <summary>
	    /// Fax.
        /// </summary>
        public string fax { get; set; }

        /// <summary>
	    /// DDI Celular.
        /// </summary>
        public string ddicelular { get; set; }

        /// <summary>
	    /// DDD Celular.
        /// </summary>
        public string dddcelular { get; set; }

        /// <summary>
	    /// Celular.
        /// </summary>
        public string celular { get; set; }

        /// <summary>
	    /// Operadora Celular.
        /// </summary>
        public string operadoracelular { get; set; }

        /// <summary>
	    /// E-Mail.
        /// </summary>
        public string email { get; set; }

        /// <summary>
	    /// E-Mail para Integração do Documento Eletrônico.
        /// </summary>
        public string emailintegracaodocumentoeletronico { get; set; }

        /// <summary>
	    /// Homepage.
        /// </summary>
        public string homepage { get; set; }

        /// <summary>
	    /// Observação.
        /// </summary>
        public string observacao { get; set; }

        /// <summary>
	    /// Inscrição Estadual.
        /// </summary>
        public string inscricaoestadual { get; set; }

        /// <summary>
	    /// Segmento.
        /// </summary>
        public string segmento { get; set; }

        /// <summary>
	    /// Optante pelo Simples Nacional.
        /// </summary>
        public int? optantesimples { get; set; }

        /// <summary>
	    /// Classificação.
        /// </summary>
        public int? classificacao { get; set; }

        /// <summary>
	    /// Exporta ao Exterior mais de 50% do Faturamento.
        /// </summary>
        public int? exportaacima50porcento { get; set; }

        /// <summary>
	    /// Inscrição Municipal.
        /// </summary>
        public string inscricaomunicipal { get; set; }

        /// <summary>
	    /// Classificação do ICMS.
        /// </summary>
        public int? classificacaoicms { get; set; }

        /// <summary>
	    /// Indicador da Natureza de Retenção.
        /// </summary>
        public int? indicadornaturezaretencao { get; set; }

        /// <summary>
	    /// Indicador da Inscrição Estadual.
        /// </summary>
        public int? indicadorinscricaoestadual { get; set; }

        /// <summary>
	    /// Data Nascimento.
        /// </summary>
        public string datanascimento { get; set; }

        /// <summary>
	    /// Sexo.
        /// </summary>
        public int? sexo { get; set; }

        /// <summary>
	    /// Estado Civil.
        /// </summary>
        public int? estadocivil { get; set; }

        /// <summary>
	    /// Nome do Pai.
        /// </summary>
        public string nomepai { get; set; }

        /// <summary>
	    /// Nome da Mãe.
        /// </summary>
        public string nomemae { get; set; }

        /// <summary>
	    /// Quantidade de Dependentes.
        /// </summary>
        public int? quantidadedependentes { get; set; }

        /// <summary>
	    /// Número do PIS.
        /// </summary>
        public string numeropis { get; set; }

        /// <summary>
	    /// Inscrição do INSS.
        /// </summary>
        public string inscricaoinss { get; set; }

        /// <summary>
	    /// Inscrição do SUFRAMA.
        /// </summary>
        public string inscricaosuframa { get; set; }

        /// <summary>
	    /// Escolaridade.
        /// </summary>
        public int? escolaridade { get; set; }

        /// <summary>
	    /// Número da Identidade.
        /// </summary>
        public string numeroidentidade { get; set; }

        /// <summary>
	    /// Data da Expedição da Identidade.
        /// </summary>
        public string dataexpedicaoidentidade { get; set; }

        /// <summary>
	    /// Orgão da Expedição da Identidade.
        /// </summary>
        public string orgaoexpedicaoidentidade { get; set; }

        /// <summary>
	    /// País da Expedição da Identidade.
        /// </summary>
        public string paisexpedicaoidentidade { get; set; }

        /// <summary>
	    /// UF da Expedição da Identidade.
        /// </summary>
        public string ufexpedicaoidentidade { get; set; }

        /// <summary>
	    /// Cidade da Expedição da Identidade.
        /// </summary>
        public string cidadeexpedicaoidentidade { get; set; }

        /// <summary>
	    /// País da Naturalidade.
        /// </summary>
        public string paisnaturalidade { get; set; }

        /// <summary>
	    /// UF da Naturalidade.
        /// </summary>
        public string ufnaturalidade { get; set; }

        /// <summary>
	    /// Cidade da Naturalidade.
        /// </summary>
        public string cidadenaturalidade { get; set; }

        /// <summary>
	    /// Banco do Depósito.
        /// </summary>
        public int? bancodeposito { get; set; }

        /// <summary>
	    /// Agência do Depósito.
        /// </summary>
        public string agenciadeposito { get; set; }

        /// <summary>
	    /// Conta do Depósito.
        /// </summary>
        public string contadeposito { get; set; }

        /// <summary>
	    /// Tipo da Conta Bancária do Depósito.
        /// </summary>
        public int? tipocontabancariadeposito { get; set; }

        /// <summary>
	    /// CPF/CNPJ do Favorecido do Depósito.
        /// </summary>
        public string cnpjcpffavorecidodeposito { get; set; }

        /// <summary>
	    /// Favorecido do Depósito.
        /// </summary>
        public string favorecidodeposito { get; set; }

        /// <summary>
	    /// Classificação ISO.
        /// </summary>
        public int? classificacaoiso { get; set; }

        /// <summary>
	    /// Qualificação ISO.
        /// </summary>
        public int? qualificacaoiso { get; set; }

        /// <summary>
	    /// Data de Validade da Qualificação ISO.
        /// </summary>
        public string datavalidadequalificacaoiso { get; set; }

        /// <summary>
	    /// Data de Início do Contrato.
        /// </summary>
        public string datainiciocontrato { get; set; }

        /// <summary>
	    /// Data de Fim do Contrato.
        /// </summary>
        public string datafimcontrato { get; set; }

        /// <summary>
	    /// Número do RNTRC.
        /// </summary>
        public string numerorntrc { get; set; }

        /// <summary>
	    /// Data de Validade do RNTRC.
        /// </summary>
        public string datavalidaderntrc { get; set; }

        /// <summary>
	    /// Ativo/Inativo do RNTRC.
        /// </summary>
        public int? ativoinativorntrc { get; set; }

        /// <summary>
	    /// Descrição do RNTRC.
        /// </summary>
        public string descricaorntrc { get; set; }

        /// <summary>
	    /// Ação no Vencimento do RNTRC.
        /// </summary>
        public int? acaovencimentorntrc { get; set; }

        /// <summary>
	    /// Dias para Validar.
        /// </summary>
        public int? diasparavalidarrntrc { get; set; }

        /// <summary>
	    /// Dias para Avisar.
        /// </summary>
        public int? diasparaavisarrntrc { get; set; }

    }
}
