/*
 * Repository for notafiscalsimples rows with two helpers. One reads the next sequence number for a
 * pre-note's unit and differentiator from the database. The other copies computed kilometre,
 * consumption and semaphore values from one of two calculation results onto an in-memory note,
 * with no database access.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class notafiscasimplesRepositorio : RepositorioBase<notafiscalsimples>
    {
        public notafiscasimplesRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Próxima sequência de nota simples da unidade e do diferenciador da pré-nota.</summary>
        public int buscaProximaSequencia(pre_notafiscalsimples pPrenota)
        {
            // Numbering is scoped to the pre-note's grupo, empresa, filial, unidade and
            // diferenciadorsequencia; coalesce turns an empty scope into 0, so the first note gets
            // 1, and a scope whose highest sequencia is 7 gets 8.
            return Contexto.Database.SqlQuery<int>(@"SELECT coalesce(max(sequencia), 0) + 1 FROM public.notafiscalsimples WHERE grupo = {0} AND empresa = {1}
                AND filial = {2} AND unidade = {3} AND diferenciadorsequencia = {4}", pPrenota.grupo, pPrenota.empresa, pPrenota.filial, pPrenota.unidade, pPrenota.diferenciadorsequencia).First();
        }

        /// <summary>Quilometragem, consumo e semáforo calculados (o cálculo que se aplica ao tipo da nota).</summary>
        public notafiscalsimples atualizaValoresAposInsercao(notafiscalsimples pNota, Repositorio.Entidades.Funcoes.fnc_calcula_notaFiscalsimplesinterna pInterna, Repositorio.Entidades.Funcoes.fnc_calcula_notafiscalsimplesexterna pExterna)
        {
            // A missing note short-circuits, so callers get null back rather than an exception.
            if (pNota == null)
                return null;
            // The internal result wins whenever its semaforo has a value; the external one is used
            // only as a fallback, and if neither has a semaforo the note comes back unchanged.
            if (pInterna != null && pInterna.semaforo != null)
            {
                pNota.kmpercorrido = pInterna.kmpercorrido;
                pNota.mediaconsumo = pInterna.mediaconsumo;
                // semaforo is nullable on the result, so .Value is read only after the null check
                // above.
                pNota.semaforo = pInterna.semaforo.Value;
            }
            else if (pExterna != null && pExterna.semaforo != null)
            {
                pNota.kmpercorrido = pExterna.kmpercorrido;
                pNota.mediaconsumo = pExterna.mediaconsumo;
                pNota.semaforo = pExterna.semaforo.Value;
            }
            // The same instance passed in is returned, now modified in place.
            return pNota;
        }
    }
}
