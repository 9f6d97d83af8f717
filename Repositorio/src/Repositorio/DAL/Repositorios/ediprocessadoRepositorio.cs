/*
 * Repository for ediprocessado rows that adds a raw SQL existence check, used to tell whether an
 * interchange identifier was already recorded.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class ediprocessadoRepositorio : RepositorioBase<ediprocessado>
    {
        public ediprocessadoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>O intercâmbio já foi importado (há registro em ediprocessado com a identificação).</summary>
        public bool ediImportado(string pIdentificadorIntercambio)
        {
            // count(*) returns a single bigint row, read as long; any count above zero means true,
            // so 0 rows gives false and 2 duplicate rows still gives true.
            return Contexto.Database.SqlQuery<long>("SELECT count(*) FROM public.ediprocessado WHERE identificadorintercambio = {0}", pIdentificadorIntercambio).First() > 0;
        }
    }
}
