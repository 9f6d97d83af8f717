/*
 * Process-wide static settings; the database type defaults to PostgreSQL and can be reassigned at
 * runtime.
 */
using Repositorio.Entidades.Repositorios;

namespace Repositorio.Entidades.Helpers.Enums
{
    public class Global
    {
        public static TipoBancoDados tipoBancoDados { get; set; } = TipoBancoDados.PostGreSQL;

        public static string teste = "rastreamento";
    }
}
