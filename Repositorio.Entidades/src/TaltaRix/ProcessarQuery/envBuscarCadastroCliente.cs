using System.Collections.Generic;

namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    /// <summary>
    /// A single request carries every CNPJ in the list.
    /// </summary>
    public class envBuscarCadastroCliente
    {
        /// <summary>
        /// CNPJ das filiais matriz ativas.
        /// </summary>
        public List<string> cnpj { get; set; }
    }
}
