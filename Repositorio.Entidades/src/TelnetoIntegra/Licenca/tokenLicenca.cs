using System;

namespace Repositorio.Entidades.TelnetoIntegra.Licenca
{
    /// <summary>
    /// Unset members read 0, null or DateTime.MinValue. An unset dtval is therefore earlier than
    /// any DateTime.Today.
    /// </summary>
    public class tokenLicenca
    {
        /// <summary>
        /// Código do produto do token Acesso Web / Integra Web
        /// </summary>
        public long idProd { get; set; }

        /// <summary>
        /// Código do cliente do token Acesso Web / Integra Web
        /// </summary>
        public long idCli { get; set; }

        /// <summary>
        /// CNPJ do cliente dono do token Acesso Web / Integra Web
        /// </summary>
        public string cnpj { get; set; }

        /// <summary>
        /// Status do cliente do token Acesso Web / Integra Web
        /// </summary>
        public int bloq { get; set; }

        /// <summary>
        /// MacAdress passado para criar e confirmar a geração do token que chega no método de consultar
        /// </summary>
        public string macaddress { get; set; }

        /// <summary>
        /// Verificar com o DateTime.Today se ainda é valido
        /// </summary>
        public DateTime dtval { get; set; }

    }
}
