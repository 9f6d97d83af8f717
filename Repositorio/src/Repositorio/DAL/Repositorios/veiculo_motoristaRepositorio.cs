/*
 * Finds the driver most recently linked to a vehicle, querying within the caller's transaction.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class veiculo_motoristaRepositorio : RepositorioBase<veiculo_motorista>
    {
        public veiculo_motoristaRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Último motorista vinculado ao veículo.</summary>
        public string buscaMotorista(Transacao pTransacao, int pGrupo, int pEmpresa, string pVeiculo)
        {
            // Runs on pTransacao's context, not Contexto, so it sees that transaction's
            // uncommitted rows. Ordered by dtinc descending. Returns "" both when there is no link
            // and when motorista is null.
            return pTransacao.getContext().Database.SqlQuery<string>(@"SELECT motorista FROM public.veiculo_motorista WHERE grupo = {0} AND empresa = {1} AND veiculo = {2}
                ORDER BY dtinc DESC LIMIT 1", pGrupo, pEmpresa, pVeiculo).FirstOrDefault() ?? "";
        }
    }
}
