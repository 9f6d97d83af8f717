/*
 * Repository for pagamentoeletronicofrete_retorno rows that adds a raw SQL query computing the
 * next return number for a given electronic freight payment.
 */
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class pagamentoeletronicofrete_retornoRepositorio : RepositorioBase<pagamentoeletronicofrete_retorno>
    {
        public pagamentoeletronicofrete_retornoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>
        /// Próximo sequenciaretorno dos retornos do PEF (grupo, empresa, sequência).
        /// </summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Numbering restarts per grupo, empresa and sequencia: a payment with no returns yet
            // gets 1 through coalesce, and one whose highest sequenciaretorno is 3 gets 4; the
            // single-row result is read with First.
            return Contexto.Database.SqlQuery<int>("SELECT coalesce(max(sequenciaretorno), 0) + 1 FROM public.pagamentoeletronicofrete_retorno WHERE grupo = {0} AND empresa = {1} AND sequencia = {2}",
                pGrupo, pEmpresa, pSequenciaPEF).First();
        }
    }
}
