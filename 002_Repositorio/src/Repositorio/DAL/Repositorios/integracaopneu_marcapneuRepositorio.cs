using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_marcapneuRepositorio : RepositorioBase<integracaopneu_marcapneu>
    {
        public integracaopneu_marcapneuRepositorio(ContextoDados pContexto)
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
