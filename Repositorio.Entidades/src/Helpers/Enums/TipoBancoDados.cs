/*
 * Single-member enum, so its default value is PostGreSQL, the only choice.
 */
namespace Repositorio.Entidades.Helpers.Enums
{
    public enum TipoBancoDados
    {
        PostGreSQL
    }
}
