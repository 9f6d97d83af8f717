/*
 * Repository for manifesto rows that adds a raw SQL lookup of a vehicle's most recent driver as of
 * a given day.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class manifestoRepositorio : RepositorioBase<manifesto>
    {
        public manifestoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Motorista do último manifesto do veículo emitido até a data.</summary>
        public string buscarMotorista(int pGrupo, int pEmpresa, string pVeiculo, DateTime pDtEmissao)
        {
            // Casting the date and adding one day keeps the whole emission day: for 10th at 15:30
            // the bound becomes the 11th at midnight, so later manifests on the 10th still match;
            // null drivers are skipped, the newest wins, and no match gives an empty string.
            return Contexto.Database.SqlQuery<string>(@"SELECT motorista FROM public.manifesto WHERE grupo = {0} AND empresa = {1} AND veiculo = {2}
                AND dtemissao < {3}::date + 1 AND motorista IS NOT NULL ORDER BY dtemissao DESC LIMIT 1", pGrupo, pEmpresa, pVeiculo, pDtEmissao).FirstOrDefault() ?? "";
        }
    }
}
