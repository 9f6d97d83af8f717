/*
 * Fetches one stored electronic-document XML row by filial and access key.
 */
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class xmldocumentoeletronicoRepositorio : RepositorioBase<xmldocumentoeletronico>
    {
        public xmldocumentoeletronicoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>O documento da filial com a chave de acesso dada; null se não houver.</summary>
        public xmldocumentoeletronico BuscarPorChave(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
        {
            // Columns map onto xmldocumentoeletronico by name. The first match is returned, or
            // null when there is none.
            return Contexto.Database.SqlQuery<xmldocumentoeletronico>("SELECT * FROM manutencao.xmldocumentoeletronico WHERE grupo = {0} AND empresa = {1} AND filial = {2} AND chaveacesso = {3}",
                pGrupo, pEmpresa, pFilial, pChaveAcesso).FirstOrDefault();
        }
    }
}
