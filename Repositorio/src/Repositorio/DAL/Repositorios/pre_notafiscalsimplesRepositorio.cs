/*
 * Reads and writes pre_notafiscalsimples rows with raw SQL and exposes the single steps that turn
 * a pre-invoice into an invoice. The import methods use the repository's own Contexto. The
 * processing methods run on the caller's Transacao context, so their writes commit or roll back
 * together with the caller's other work. fncProcessaNotaSimples hands the whole flow to the
 * PelvivioImportaNotaFiscalSimples service. buscaCavalo changes pPrenota.veiculo and
 * calculaDiferenca changes pPrenota.marcadoranterior in memory, so later steps that read those
 * fields see the new values only if they run after these two.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Entidades.Types.PelvivioImportaNotaFiscalSimples;

namespace Repositorio.DAL.Repositorios
{
    public class pre_notafiscalsimplesRepositorio : RepositorioBase<pre_notafiscalsimples>
    {
        #region Propriedades
        /// <summary>
        /// Set only by the log constructor and null with the ContextoDados one;
        /// fncProcessaNotaSimples reads it to find the logger to pass on.
        /// </summary>
        private readonly Action<string> _Log;
        #endregion Propriedades

        #region Construtores
        public pre_notafiscalsimplesRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Com conexão própria (fora da transação do chamador), fechada quando o repositório é coletado.</summary>
        public pre_notafiscalsimplesRepositorio(Action<string> pLog)
            : base(pLog)
        {
            // The same delegate also goes to the base constructor; here it is kept for
            // fncProcessaNotaSimples.
            _Log = pLog;
        }
        #endregion Construtores

        #region Importação
        /// <summary>Já existe pré-nota do fornecedor com o número, a data de emissão e o veículo.</summary>
        public bool verificaNotaImportada(string pFornecedor, int? pNumero, DateTime pDtEmissao, string pVeiculo)
        {
            // Both sides of the supplier are trimmed, and a null supplier becomes "". numero uses
            // IS NOT DISTINCT FROM, so a null number matches a stored null. Emission is compared
            // by date only, so notes issued at 10:30 and 18:00 on the same day count as the same.
            // Any count above 0 returns true.
            return Contexto.Database.SqlQuery<long>(@"SELECT count(*) FROM public.pre_notafiscalsimples WHERE trim(fornecedor) = trim({0})
                AND numero IS NOT DISTINCT FROM {1} AND dtemissao::date = {2}::date AND veiculo = {3}", pFornecedor ?? "", pNumero, pDtEmissao, pVeiculo).First() > 0;
        }

        /// <summary>Muda a situação da pré-nota.</summary>
        public void atualizaProcessada(long pId, int pStatus)
        {
            // The placeholders are used out of order: {1} is pStatus and {0} is pId. The number of
            // rows affected is not checked, so an unknown id does nothing silently.
            Contexto.Database.ExecuteSqlCommand("UPDATE public.pre_notafiscalsimples SET status = {1}, dtalt = now() WHERE id = {0}", pId, pStatus);
        }
        #endregion Importação

        #region Processamento
        /// <summary>
        /// Transforma a pré-nota em nota fiscal simples com itens, contas a pagar e atualização do veículo:
        /// os passos de PelvivioImportaNotaFiscalSimples.processaNotaSimples, com o log deste repositório.
        /// </summary>
        public void fncProcessaNotaSimples(pre_notafiscalsimples pPrenota, ediprogramacao pEdiProgramacao)
        {
            // A delegate's Target is the instance whose method it wraps. If _Log is null, is a
            // static method or belongs to another type, this yields null.
            var _LogServico = _Log?.Target as Services.Maintenance.LogIncluir;
            // Without a LogIncluir, the service is built with its parameterless constructor.
            var _Servico = _LogServico == null ? new global::Repositorio.Services.PelvivioImportaNotaFiscalSimples.PelvivioImportaNotaFiscalSimples()
                : new global::Repositorio.Services.PelvivioImportaNotaFiscalSimples.PelvivioImportaNotaFiscalSimples(_LogServico);
            _Servico.processaNotaSimples(pPrenota, pEdiProgramacao);
        }

        /// <summary>"S" quando a emissão cai no período contábil fechado da empresa (empresa_parametro.dtbloqueiocontabilidade).</summary>
        public RetornoVerificaBloqueioContabilidade verificaBloqueioContabilidade(Transacao pTransacao, pre_notafiscalsimples pPrenota)
        {
            // FirstOrDefault gives null both when no empresa_parametro row matches and when its
            // date column is null, and either case counts as not blocked.
            var _Bloqueio = pTransacao.getContext().Database.SqlQuery<DateTime?>(@"SELECT dtbloqueiocontabilidade FROM public.empresa_parametro
                WHERE grupo = {0} AND empresa = {1} AND tipodocumento = {2}", pPrenota.grupo, pPrenota.empresa, pPrenota.tipodocumento).FirstOrDefault();
            // The comparison is inclusive and ignores time. With a block date of 31/01, an
            // emission on 31/01 returns "S" and one on 01/02 returns "N".
            if (_Bloqueio != null && pPrenota.dtemissao.Date <= _Bloqueio.Value.Date)
                return new RetornoVerificaBloqueioContabilidade
                {
                    UsuarioPossuiAcessoEspecialDocumentoParaAlterarIgnorandoBloqueioContabilidade = "S",
                    mensagem = "Contabilidade bloqueada até " + _Bloqueio.Value.ToString("dd/MM/yyyy") + ": nota com emissão em " + pPrenota.dtemissao.ToString("dd/MM/yyyy") + " não pode ser incluída."
                };
            // The "N" result carries an empty message rather than null.
            return new RetornoVerificaBloqueioContabilidade { UsuarioPossuiAcessoEspecialDocumentoParaAlterarIgnorandoBloqueioContabilidade = "N", mensagem = "" };
        }

        /// <summary>Placa de carreta com cavalo informado: a nota passa a ser do cavalo.</summary>
        public void buscaCavalo(Transacao pTransacao, pre_notafiscalsimples pPrenota)
        {
            // Takes the first matching veiculo row. A null or blank placacavalo leaves the plate
            // as it is, and otherwise the trimmed plate of the tractor replaces it.
            var _Cavalo = pTransacao.getContext().Database.SqlQuery<string>("SELECT placacavalo FROM public.veiculo WHERE placa = {0}", pPrenota.veiculo).FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(_Cavalo))
                pPrenota.veiculo = _Cavalo.Trim();
        }

        public fnc_busca_marcador_veiculo buscaMarcadorVeiculo(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia)
        {
            // The function object is disposed right after Executar returns; the plate passed is
            // pPrenota.veiculo as it stands at this point.
            using (var _Funcao = new fnc_busca_marcador_veiculoFuncao(pTransacao.getContext()))
                return _Funcao.Executar(pPrenota.grupo, pPrenota.empresa, pPrenota.filial, pPrenota.unidade, pDiferenciador, pSequencia, pPrenota.veiculo, pPrenota.dtemissao);
        }

        /// <summary>Hodômetro anterior da pré-nota, base da quilometragem percorrida.</summary>
        public void calculaDiferenca(Transacao pTransacao, pre_notafiscalsimples pPrenota, fnc_busca_marcador_veiculo pMarcador)
        {
            // A null marker result clears marcadoranterior instead of keeping an old value.
            pPrenota.marcadoranterior = pMarcador?.marcadoranterior;
        }

        /// <summary>Soma os litros ao encerrante da bomba do abastecimento; erro quando a bomba não existe.</summary>
        public void verificaMarcacaoBomba(Transacao pTransacao, pre_notafiscalsimples pPrenota, int? pBomba)
        {
            // With no pump informed, the encerrante stays as it is.
            if (pBomba == null)
                return;
            // A null encerrante counts as 0 and null litres add 0; for example, 1000 plus 50
            // litres gives 1050. If zero rows are updated, the exception goes back to the caller
            // inside its transaction.
            if (pTransacao.getContext().Database.ExecuteSqlCommand(@"UPDATE public.bombacombustivel SET encerrante = coalesce(encerrante, 0) + {3}, dtalt = now()
                WHERE grupo = {0} AND empresa = {1} AND codigo = {2}", pPrenota.grupo, pPrenota.empresa, pBomba, pPrenota.quantidadetotalcombustivel ?? 0) == 0)
                throw new Exception("Bomba de combustível " + pBomba + " não cadastrada.");
        }

        /// <summary>Soma aos pneus do veículo a quilometragem percorrida (uma vez por nota, no primeiro item).</summary>
        public void atualizaMovimentoPneu(Transacao pTransacao, pre_notafiscalsimples pPrenota, veiculo pVeiculo, int pDiferenciador, int pSequencia, pre_notafiscalsimples_item pItem)
        {
            // The km are added only for item 1, so a note with several items adds them once. Both
            // markers must be present and the new one must be higher.
            if (pVeiculo == null || pItem.sequenciaitem != 1 || pPrenota.marcador == null || pPrenota.marcadoranterior == null || pPrenota.marcador <= pPrenota.marcadoranterior)
                return;
            // With marcador 120500 and marcadoranterior 120000, 500 is added to every veiculo_pneu
            // row of the plate.
            pTransacao.getContext().Database.ExecuteSqlCommand("UPDATE public.veiculo_pneu SET kmrodado = coalesce(kmrodado, 0) + {1}, dtalt = now() WHERE veiculo = {0}",
                pVeiculo.placa, pPrenota.marcador - pPrenota.marcadoranterior);
        }

        public fnc_calcula_notaFiscalsimplesinterna calculaNotaSimplesInterna(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia, decimal? pMediaConsumoFabrica, int? pMarcador)
        {
            // The marker comes from pMarcador rather than from pPrenota.marcador. The previous
            // marker and fuel quantity come from the pre-note and must already be set.
            using (var _Funcao = new fnc_calcula_notaFiscalsimplesinternaFuncao(pTransacao.getContext()))
                return _Funcao.Executar(pPrenota.tipodocumento, pMarcador, pPrenota.marcadoranterior, pPrenota.quantidadetotalcombustivel, pMediaConsumoFabrica);
        }

        public fnc_calcula_notafiscalsimplesexterna calculaNotaSimplesExterna(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia, decimal? pMediaConsumoFabrica, int? pMarcador)
        {
            // Takes the same inputs as calculaNotaSimplesInterna, through the external function.
            using (var _Funcao = new fnc_calcula_notafiscalsimplesexternaFuncao(pTransacao.getContext()))
                return _Funcao.Executar(pPrenota.tipodocumento, pMarcador, pPrenota.marcadoranterior, pPrenota.quantidadetotalcombustivel, pMediaConsumoFabrica);
        }

        /// <summary>Uma parcela de contas a pagar ao fornecedor, no valor a pagar da pré-nota.</summary>
        public void geraContaAPagar(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia, int? pReduzido,
            cadastro_vinculo_parametro pCadastroVinculoParametro, cadastro_vinculo_parametrotipodocumento pCadastroVinculoParametroTipoDocumento, empresa_parametro pEmpresaParametro)
        {
            // An explicit due date wins; otherwise the emission date plus diasvencimento is used,
            // or 0 days when the parameter is null. For example, 10/03 plus 30 days gives 09/04.
            DateTime _Vencimento = pPrenota.dtvencimento ?? pPrenota.dtemissao.Date.AddDays(pCadastroVinculoParametro?.diasvencimento ?? 0);
            // Always writes installment 1. The amount is valorapagar, else valortotal, else 0.
            // formapagamento is null when the document-type parameter is null.
            pTransacao.getContext().Database.ExecuteSqlCommand(@"INSERT INTO public.contapagar (grupo, empresa, filial, unidade, tipodocumento, diferenciadorsequencia, sequencia, parcela,
                fornecedor, numerodocumento, dtemissao, dtvencimento, valor, reduzido, formapagamento, condicaopagamento, dtinc)
                VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, 1, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, now())",
                pPrenota.grupo, pPrenota.empresa, pPrenota.filial, pPrenota.unidade, pPrenota.tipodocumento, pDiferenciador, pSequencia,
                pPrenota.fornecedor, pPrenota.numero, pPrenota.dtemissao, _Vencimento, pPrenota.valorapagar ?? pPrenota.valortotal ?? 0, pReduzido,
                pCadastroVinculoParametroTipoDocumento?.formapagamento1, pPrenota.condicaopagamento);
        }

        public fnc_bloqueiokm_maior bloqueiaKmMaior(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia, int? pMarcador)
        {
            // The function gets the company keys, pDiferenciador and pSequencia, the current
            // plate, the emission date and the given marker.
            using (var _Funcao = new fnc_bloqueiokm_maiorFuncao(pTransacao.getContext()))
                return _Funcao.Executar(pPrenota.grupo, pPrenota.empresa, pPrenota.filial, pPrenota.unidade, pDiferenciador, pSequencia, pPrenota.veiculo, pPrenota.dtemissao, pMarcador);
        }

        /// <summary>Leva o hodômetro do veículo ao marcador da nota, quando maior.</summary>
        public void recalculaHodometro(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia)
        {
            // Without a marker, the hodometer stays as it is.
            if (pPrenota.marcador == null)
                return;
            // greatest keeps the larger value, and a null hodometer counts as 0. A hodometer of
            // 130000 with a marker of 125000 stays at 130000.
            pTransacao.getContext().Database.ExecuteSqlCommand("UPDATE public.veiculo SET hodometro = greatest(coalesce(hodometro, 0), {1}) WHERE placa = {0}", pPrenota.veiculo, pPrenota.marcador);
        }

        /// <summary>Semáforo da pré-nota pelo consumo calculado para o seu tipo de documento.</summary>
        public void trocaSemaforo(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia)
        {
            // Null when the plate has no veiculo row or no factory average.
            var _Media = pTransacao.getContext().Database.SqlQuery<decimal?>("SELECT mediaconsumofabrica FROM public.veiculo WHERE placa = {0}", pPrenota.veiculo).FirstOrDefault();
            // The internal calculation comes first. The external one runs only when the internal
            // one returns null or a null semaforo.
            int? _Semaforo = calculaNotaSimplesInterna(pTransacao, pPrenota, pDiferenciador, pSequencia, _Media, pPrenota.marcador)?.semaforo
                ?? calculaNotaSimplesExterna(pTransacao, pPrenota, pDiferenciador, pSequencia, _Media, pPrenota.marcador)?.semaforo;
            // When both calculations give null, the stored semaforo stays as it is.
            if (_Semaforo != null)
                pTransacao.getContext().Database.ExecuteSqlCommand("UPDATE public.pre_notafiscalsimples SET semaforo = {1} WHERE id = {0}", pPrenota.id, _Semaforo);
        }

        /// <summary>Marca a pré-nota como processada na data de agora.</summary>
        public void fncProcessaNota(Transacao pTransacao, pre_notafiscalsimples pPrenota, int pDiferenciador, int pSequencia)
        {
            // Sets only dtprocessado; status changes only through atualizaProcessada.
            pTransacao.getContext().Database.ExecuteSqlCommand("UPDATE public.pre_notafiscalsimples SET dtprocessado = now() WHERE id = {0}", pPrenota.id);
        }
        #endregion Processamento
    }
}
