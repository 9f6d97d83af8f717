using System.Collections.Generic;

namespace Repositorio.Entidades.TelnetoIntegra.Licenca
{
    /// <summary>
    /// cnpjvalidarcadastro has no initializer, so it is null unless set. dtconsulta is plain text,
    /// and its format is not enforced by the type.
    /// </summary>
    public class envRetornarLicencaDisponivel
    {
        /// <summary>
        /// Id do Cliente
        /// </summary>
        public int idcliente { get; set; }

        /// <summary>
        /// Campo data para ser utilizado para retornar informações da licença a partir da data informada.
        /// Formato Padronizado: 'YYYYMMDD'
        /// Não é obrigatório, caso não informado irá retornar.
        /// </summary>
        public string dtconsulta { get; set; }

        /// <summary>
        /// Lista de CNPJ para serem validados com um campo de busca similar.
        /// Caso não informado trará dados do cadastro do cliente.
        /// </summary>
        public List<string> cnpjvalidarcadastro { get; set; }
    }
}
