/*
 * Carries one pending item: a nullable ixlanor, a 64-bit sequencia and jsondocumentos kept as raw
 * text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
    public class Fnc_redespachocontratado_email_pendente
    {
        public int? ixlanor { get; set; }
        public long sequencia { get; set; }
        public string jsondocumentos { get; set; }
    }
}
