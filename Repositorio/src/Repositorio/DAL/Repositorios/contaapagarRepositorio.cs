/*
 * Repository for contaapagar rows that adds one raw SQL lookup on top of RepositorioBase, reading
 * through the shared Contexto.
 */
using System.Collections.Generic;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class contaapagarRepositorio : RepositorioBase<contaapagar>
    {
        public contaapagarRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>
        /// Parcelas da unidade marcadas pelo usuário (usuariomark).
        /// </summary>
        public IEnumerable<contaapagar> ConsultarMarcados(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pUsuarioMark)
        {
            // All five keys must match exactly and rows come back in sequencia order; nothing is
            // materialized here, so the query runs when the caller enumerates the result, and a
            // unit with no marked rows yields an empty sequence.
            return Contexto.Database.SqlQuery<contaapagar>("SELECT * FROM public.contaapagar WHERE grupo = {0} AND empresa = {1} AND filial = {2} AND unidade = {3} AND usuariomark = {4} ORDER BY sequencia",
                pGrupo, pEmpresa, pFilial, pUnidade, pUsuarioMark);
        }
    }
}
