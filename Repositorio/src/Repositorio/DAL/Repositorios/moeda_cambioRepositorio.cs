/*
 * Repository for moeda_cambio rows that adds a raw SQL read of the latest rate of the currency
 * flagged padrao = 1.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class moeda_cambioRepositorio : RepositorioBase<moeda_cambio>
    {
        public moeda_cambioRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Último câmbio da moeda padrão (null quando não há).</summary>
        public decimal? buscaValorAtualMoedaPadrao()
        {
            // Rows are ranked by dtcambio newest first and only one is taken; with no matching row
            // FirstOrDefault yields null, and a stored null valor also comes back as null.
            return Contexto.Database.SqlQuery<decimal?>("SELECT valor FROM public.moeda_cambio WHERE padrao = 1 ORDER BY dtcambio DESC LIMIT 1").FirstOrDefault();
        }
    }
}
