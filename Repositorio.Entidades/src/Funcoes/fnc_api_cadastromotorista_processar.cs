namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Result shape for driver registration. erro is a plain bool and reads false until set. Every
    /// other member is nullable, so an omitted value stays null. valorhora is decimal? and keeps
    /// fractions, while horastrabalhomes is int? and holds whole numbers only. Dates are strings,
    /// so the type checks no format: dataresidedesde, datanascimento, the identity date and the
    /// three licence dates. Phones, numerocep, numeroimei, latitude and longitude are strings as
    /// well, so leading zeros survive. tipocadastro is a string here but int? in the supplier
    /// class. Names such as codigounidadeavinculado, numeroidentidadade, the other *identidadade
    /// members and cidadeexpecidadehabilitacao are spelled exactly as they stand. Any binding by
    /// property name depends on those spellings, so correcting one silently disconnects it.
    /// motoristarecebecomissao, funcionario and trabalhaoficina are int? flags rather than bool.
    /// </summary>
    public class fnc_api_cadastromotorista_processar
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
	    /// CPF/CNPJ da Filial Vinculada.
        /// </summary>
        public string cnpjcpffilialvinculado { get; set; }

        /// <summary>
	    /// CPF/CNPJ Filial Alocada.
        /// </summary>
        public string cnpjcpffilialalocado { get; set; }

        /// <summary>
	    /// Código da Unidade Vinculada.
        /// </summary>
        public int? codigounidadeavinculado { get; set; }

        /// <summary>
	    /// Código da Unidade Alocada.
        /// </summary>
        public int? codigounidadealocado { get; set; }

        /// <summary>
	    /// Tipo de Cadastro.
        /// </summary>
        public string tipocadastro { get; set; }

        /// <summary>
	    /// Razão Social.
        /// </summary>
        public string razaosocial { get; set; }

        /// <summary>
	    /// Nome Fantasia.
        /// </summary>
        public string nomefantasia { get; set; }

        /// <summary>
	    /// CPF/CNPJ do Fornecedor.
        /// </summary>
        public string cnpjcpffornecedor { get; set; }

        /// <summary>
	    /// Número do RNTRC.
        /// </summary>
        public string numerorntrc { get; set; }

        /// <summary>
	    /// Ativo/Inativo.
        /// </summary>
        public int? ativoinativo { get; set; }

        /// <summary>
	    /// Código de Integração.
        /// </summary>
        public string codigointegracao { get; set; }

        /// <summary>
	    /// Código do Sistema Externo.
        /// </summary>
        public string codigosistemaexterno { get; set; }

        /// <summary>
	    /// Código do Centro de Custo.
        /// </summary>
        public int? codigocentrocusto { get; set; }

        /// <summary>
	    /// CPF/CNPJ do Funcionário Responsável.
        /// </summary>
        public string cnpjcpffuncionarioresponsavel { get; set; }

        /// <summary>
	    /// Motorista Recebe Comissão.
        /// </summary>
        public int? motoristarecebecomissao { get; set; }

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
	    /// Data em que Reside nesse Endereço.
        /// </summary>
        public string dataresidedesde { get; set; }

        /// <summary>
	    /// Tipo de Situação da Residência.
        /// </summary>
        public int? tiposituacaoresidencia { get; set; }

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
	    /// Operadora do Celular.
        /// </summary>
        public string operadoracelular { get; set; }

        /// <summary>
	    /// E-Mail.
        /// </summary>
        public string email { get; set; }

        /// <summary>
	    /// Número do Celular do Motorista para a Empresa.
        /// </summary>
        public string numerocelularmotoristaempresa { get; set; }

        /// <summary>
	    /// Número do IMEI.
        /// </summary>
        public string numeroimei { get; set; }

        /// <summary>
	    /// Fone Referência Contatos.
        /// </summary>
        public string fonesreferenciascontatos { get; set; }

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
	    /// Número do PIS.
        /// </summary>
        public string numeropis { get; set; }

        /// <summary>
	    /// Inscrição do INSS.
        /// </summary>
        public string inscricaoinss { get; set; }

        /// <summary>
	    /// País de Naturalidade.
        /// </summary>
        public string paisnaturalidade { get; set; }

        /// <summary>
	    /// UF de Naturalidade.
        /// </summary>
        public string ufnaturalidade { get; set; }

        /// <summary>
	    /// Cidade de Naturalidade.
        /// </summary>
        public string cidadenaturalidade { get; set; }

        /// <summary>
	    /// Número da Identidade.
        /// </summary>
        public string numeroidentidadade { get; set; }

        /// <summary>
	    /// Data de Expedição da Identidade.
        /// </summary>
        public string dataexpedicaoidentidadade { get; set; }

        /// <summary>
	    /// Órgão Expedição da Identidade.
        /// </summary>
        public string orgaoexpedicaoidentidadade { get; set; }

        /// <summary>
	    /// País de Expedição da Identidade.
        /// </summary>
        public string paisexpedicaoidentidadade { get; set; }

        /// <summary>
	    /// UF de Expedição da Identidade.
        /// </summary>
        public string ufexpedicaoidentidadade { get; set; }

        /// <summary>
	    /// Cidade de Expedição da Identidade.
        /// </summary>
        public string cidadeexpedicaoidentidadade { get; set; }

        /// <summary>
	    /// Número da Habilitação.
        /// </summary>
        public string numerocarteirahabilitacao { get; set; }

        /// <summary>
	    /// Número da Renach da Habilitação.
        /// </summary>
        public string numerorenachhabilitacao { get; set; }

        /// <summary>
	    /// Código de Segurança da Habilitação.
        /// </summary>
        public string codigosegurancahabilitacao { get; set; }

        /// <summary>
	    /// Número de Registro da Habilitação.
        /// </summary>
        public string numeroregistrohabilitacao { get; set; }

        /// <summary>
	    /// Categoria da Habilitação.
        /// </summary>
        public string categoriahabilitacao { get; set; }

        /// <summary>
	    /// Órgão Emissor da Habilitação.
        /// </summary>
        public string orgaoemissorhabilitacao { get; set; }

        /// <summary>
	    /// País de Expedição da Habilitação.
        /// </summary>
        public string paisexpedicaohabilitacao { get; set; }

        /// <summary>
	    /// UF de Expedição da Habilitação.
        /// </summary>
        public string ufexpedicaohabilitacao { get; set; }

        /// <summary>
	    /// Cidade Expedição da Habilitação.
        /// </summary>
        public string cidadeexpecidadehabilitacao { get; set; }

        /// <summary>
	    /// Data de Emissão da Habilitação.
        /// </summary>
        public string dataemissaohabilitacao { get; set; }

        /// <summary>
	    /// Data de Emissão da Primeira Carteira da Habilitação.
        /// </summary>
        public string dataemissaoprimeiracarteirahabilitacao { get; set; }

        /// <summary>
	    /// Data de Vencimento da Habilitação.
        /// </summary>
        public string datavencimentohabilitacao { get; set; }

        /// <summary>
	    /// Código Banco do Depósito.
        /// </summary>
        public int? codigobancodeposito { get; set; }

        /// <summary>
	    /// Agência do Depósito.
        /// </summary>
        public string agenciadeposito { get; set; }

        /// <summary>
	    /// Conta do Depósito.
        /// </summary>
        public string contadeposito { get; set; }

        /// <summary>
	    /// CPF/CNPJ do Favorecido do Depósito.
        /// </summary>
        public string cnpjcpffavorecidodeposito { get; set; }

        /// <summary>
	    /// Tipo da Conta Bancária do Depósito.
        /// </summary>
        public int? tipocontabancariadeposito { get; set; }

        /// <summary>
	    /// Favorecido do Depósito.
        /// </summary>
        public string favorecidodeposito { get; set; }

        /// <summary>
	    /// Funcionário.
        /// </summary>
        public int? funcionario { get; set; }

        /// <summary>
	    /// Horas de Trabalho Mensal.
        /// </summary>
        public int? horastrabalhomes { get; set; }

        /// <summary>
	    /// Valor da Hora.
        /// </summary>
        public decimal? valorhora { get; set; }

        /// <summary>
	    /// Código Crachá.
        /// </summary>
        public string codigocracha { get; set; }

        /// <summary>
	    /// Trabalha na Oficina Mecânica.
        /// </summary>
        public int? trabalhaoficina { get; set; }

    }
}
