using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class modelopneu_integracaopneuRepositorio : RepositorioBase<modelopneu_integracaopneu>
    {
        public modelopneu_integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Próximo valor da sequência, para as chaves int desta tabela.</summary>
        public new int Sequence(string pTabela, string pSchema)
        {
            return (int)base.Sequence(pTabela, pSchema);
        }
    }
}
