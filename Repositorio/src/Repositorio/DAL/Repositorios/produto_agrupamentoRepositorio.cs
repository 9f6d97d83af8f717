/*
 * Returns the accounting grouping of a product from produto_agrupamento as a RetornoBuscaProduto,
 * or null when none is found.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class produto_agrupamentoRepositorio : RepositorioBase<produto_agrupamento>
    {
        public produto_agrupamentoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Agrupamento contábil do produto (null quando não há).</summary>
        public Repositorio.Entidades.Types.PelvivioImportaNotaFiscalSimples.RetornoBuscaProduto buscaDadosProduto(int pGrupo, int pEmpresa, int? pProduto)
        {
            // Lookup by grupo, empresa and produto through the base Find.
            var _Agrupamento = Find(pGrupo, pEmpresa, pProduto);
            // Callers must handle null: no grouping means no data at all, not an empty object.
            if (_Agrupamento == null)
                return null;
            // Copies five fields; subgruproduto on the result receives subgrupoproduto.
            return new Repositorio.Entidades.Types.PelvivioImportaNotaFiscalSimples.RetornoBuscaProduto
            {
                grupoproduto = _Agrupamento.grupoproduto,
                subgruproduto = _Agrupamento.subgrupoproduto,
                reduzido = _Agrupamento.reduzido,
                centrocusto = _Agrupamento.centrocusto,
                basepara = _Agrupamento.basepara
            };
        }
    }
}
