using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class notafiscalentradaRepositorio : RepositorioBase<notafiscalentrada>
    {
        public notafiscalentradaRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>true quando NÃO há nota fiscal de entrada do fornecedor com o número e a data de emissão.</summary>
        public bool checarDuplicidadeNotaSimples(int pGrupo, int pEmpresa, string pFornecedor, int pNumero, DateTime pDtEmissao)
        {
            // trim on both sides lets padded supplier codes compare equal. ::date on both sides
            // ignores the time, so 10/03 08:00 matches 10/03 23:00.
            return Contexto.Database.SqlQuery<long>(@"SELECT count(*) FROM public.notafiscalentrada WHERE grupo = {0} AND empresa = {1}
                AND trim(fornecedor) = trim({2}) AND numero = {3} AND dtemissao::date = {4}::date", pGrupo, pEmpresa, pFornecedor, pNumero, pDtEmissao).First() == 0;
        }

        /// <summary>true quando NÃO há nota fiscal de entrada do fornecedor com o número.</summary>
        public bool checarDuplicidadeNotaSimples(int pGrupo, int pEmpresa, string pFornecedor, int pNumero)
        {
            // Broader check with no date, so any earlier note from the supplier with this number
            // counts as a duplicate.
            return Contexto.Database.SqlQuery<long>(@"SELECT count(*) FROM public.notafiscalentrada WHERE grupo = {0} AND empresa = {1}
                AND trim(fornecedor) = trim({2}) AND numero = {3}", pGrupo, pEmpresa, pFornecedor, pNumero).First() == 0;
        }
    }
}
