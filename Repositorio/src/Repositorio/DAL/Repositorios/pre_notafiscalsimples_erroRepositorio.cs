using System;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class pre_notafiscalsimples_erroRepositorio : RepositorioBase<pre_notafiscalsimples_erro>
    {
        public pre_notafiscalsimples_erroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Com conexão própria (fora da transação do chamador), fechada quando o repositório é coletado.</summary>
        public pre_notafiscalsimples_erroRepositorio(Action<string> pLog)
            : base(pLog)
        {
        }

        /// <summary>Grava na hora uma mensagem de retorno da pré-nota pIdNota.</summary>
        public void insereErro(string pMensagem, int pIdNota, int pTipoIcone, int pTela)
        {
            // The {0}..{3} placeholders are sent as command parameters, so quotes in the message
            // need no escaping. The id comes from the sequence and dtinc from the database clock.
            // The argument order maps pTipoIcone to tipo and pTela to tipoimportacao.
            Contexto.Database.ExecuteSqlCommand(@"INSERT INTO public.pre_notafiscalsimples_erro (id, idnota, tipo, mensagem, tipoimportacao, dtinc)
                VALUES (nextval('public.pre_notafiscalsimples_erro_id_seq'), {0}, {1}, {2}, {3}, now())", pIdNota, pTipoIcone, pMensagem, pTela);
        }

        /// <summary>Apaga as mensagens de retorno da pré-nota.</summary>
        public void excluiErro(long pIdNota)
        {
            // Removes every message of the note, whatever its tipo or tipoimportacao. A note with
            // no messages deletes nothing and raises no error.
            Contexto.Database.ExecuteSqlCommand("DELETE FROM public.pre_notafiscalsimples_erro WHERE idnota = {0}", pIdNota);
        }
    }
}
