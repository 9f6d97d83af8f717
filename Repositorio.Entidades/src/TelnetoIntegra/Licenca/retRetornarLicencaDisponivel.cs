using Repositorio.Entidades.TaltaRix.ProcessarVerificarLicenca;
using System.Collections.Generic;

namespace Repositorio.Entidades.TelnetoIntegra.Licenca
{
    /// <summary>
    /// produto is null unless assigned. idclientenaoconfere has three states, null, true and false,
    /// so null checks must not treat it as false by default. idcliente is 0 when unset.
    /// </summary>
    public class retRetornarLicencaDisponivel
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
        /// ClienteId que é registrado pela stored procedure csp_retornar_licenca_disponivel
        /// </summary>
        public int idcliente { get; set; }

        /// <summary>
        /// Identifica se o Id passado pelo parâmetro não confere com o cliente localizado na consulta pelo CNPJ
        /// </summary>
        public bool? idclientenaoconfere { get; set; }

        /// <summary>
        /// Licenças do Cliente.
        /// </summary>
        public List<retRetornarLicencaDisponivelProduto> produto { get; set; }

    }

    /// <summary>
    /// licenca is null unless assigned. ativo is an int, not a bool, so only the value 0 carries
    /// the documented meaning.
    /// </summary>
    public class retRetornarLicencaDisponivelProduto
    {
        /// <summary>
        /// ProdutoId que é registrado pela stored procedure csp_retornar_licenca_disponivel
        /// </summary>
        public long idproduto { get; set; }

        /// <summary>
        /// Nome do Produto que é registrado pela stored procedure csp_retornar_licenca_disponivel
        /// </summary>
        public string nome { get; set; }

        public int tipolicenca { get; set; }

        /// <summary>
        /// Atividade do Produto, caso tenha perdido a vigência ou não tenha mais para renovar deixará 0 nesse campo.
        /// </summary>
        public int ativo { get; set; }

        /// <summary>
        /// Lista das Licenças do Sistema.
        /// </summary>
        public List<retValidarLicenca> licenca { get; set; }
    }
}
