/*
 * Enum with no members; any value it holds comes only from a cast.
 */
namespace Repositorio.Entidades.Repositorios
{
    public enum TipoRetornoRastreadora
    {
    }
}
