using System;

namespace Repositorio.Util.Structs
{
    /// <summary>
    /// Item genérico (nome e valor) das listas em JSON das funções do banco: observações, autorizados, duplicatas, taxas.
    /// </summary>
    public class Generico
    {
        public string nome { get; set; }

        public string valor { get; set; }

        /// <summary>
        /// Nullable, so a missing number or date stays null rather than 0 or DateTime.MinValue.
        /// </summary>
        public decimal? valornumerico { get; set; }

        public DateTime? valordatahora { get; set; }
    }
}
