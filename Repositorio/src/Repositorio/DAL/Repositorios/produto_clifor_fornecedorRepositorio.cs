/*
 * Maps a supplier's product code to the internal produto through produto_clifor_fornecedor, using
 * raw SQL on the repository's Contexto.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class produto_clifor_fornecedorRepositorio : RepositorioBase<produto_clifor_fornecedor>
    {
        public produto_clifor_fornecedorRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Produto interno que corresponde ao código de produto do fornecedor (null quando não há).</summary>
        public int? buscaProdutoPorProdutoOrigem(int pGrupo, int pEmpresa, string pProdutoOrigem, string pCnpjCpfCodigo)
        {
            // pProdutoOrigem is trimmed, and null becomes "", but pCnpjCpfCodigo is matched as
            // given. Without ORDER BY, the database decides which row comes first when several
            // match. Null when none match.
            return Contexto.Database.SqlQuery<int?>(@"SELECT produto FROM public.produto_clifor_fornecedor WHERE grupo = {0} AND empresa = {1}
                AND produtoorigem = {2} AND cnpjcpfcodigo = {3}", pGrupo, pEmpresa, (pProdutoOrigem ?? "").Trim(), pCnpjCpfCodigo).FirstOrDefault();
        }
    }
}
