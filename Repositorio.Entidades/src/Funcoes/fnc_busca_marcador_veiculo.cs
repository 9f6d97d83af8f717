using System;

namespace Repositorio.Entidades.Funcoes
{
    /// <summary>Hodômetro da nota simples anterior do veículo.</summary>
    public class fnc_busca_marcador_veiculo
    {
        /// <summary>
        /// Both fields are nullable, so check HasValue before comparing with a new reading.
        /// </summary>
        public int? marcadoranterior { get; set; }
        public Nullable<DateTime> dtemissaoanterior { get; set; }
    }
}
