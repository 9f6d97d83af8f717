/*
 * One payment installment: client number, settlement type, amount, date, status and subtype, such
 * as advance or balance plus toll.
 */
using System;

namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Parcela
    {
        public string numeroCliente { get; set; }
        public TipoEfetivacao efetivacaoTipo { get; set; }
        public decimal valor { get; set; }
        public DateTime data { get; set; }
        public StatusParcela statusID { get; set; }
        public SubTipoParcela tipo { get; set; }
    }
}
