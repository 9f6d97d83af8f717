/*
 * Calculation modes 0 to 3: percent plus toll, toll plus balance, toll only, or balance only.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF
{
    public enum TipoCalculo
    {
        percentualmaispedagio,
        pedagiomaissaldo,
        pedagiosimsaldonao,
        pedagionaosaldosim
    }
}
