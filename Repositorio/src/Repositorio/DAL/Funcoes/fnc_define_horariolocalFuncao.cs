using System;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_define_horariolocalFuncao : FuncaoBase<fnc_define_horariolocal>
    {
        public fnc_define_horariolocalFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "integer", "integer", "timestamp", "integer", "integer", "integer")
        {
        }

        /// <summary>
        /// Data e hora local da filial (pAcao 1 = agora, 2 = pData), no formato pFormato (1 data e hora, 5 dhEmi do CT-e).
        /// </summary>
        public string Executar(int pGrupo, int pEmpresa, int pFilial, int pAcao, DateTime? pData, int pHorarioVerao, int pFuso, int pFormato)
        {
            // A null pData is sent as SQL NULL under the timestamp cast. When the function returns
            // no row, the result is null instead of an exception.
            var _Retorno = base.Executar(pGrupo, pEmpresa, pFilial, pAcao, pData, pHorarioVerao, pFuso, pFormato);
            return _Retorno == null ? null : _Retorno.horariolocal;
        }
    }
}
