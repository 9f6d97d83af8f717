/*
 * Runs the automatic generation of a programação de embarque for one gerardocumentoautomatico
 * record and, when the database function's JSON extras ask for it, the rotograma steps after it.
 * Each external step is a round trip: a database function called with tipoEnvio "E" returns a
 * web-service address and body, the body is POSTed as JSON with SecurityProtocolType.Tls12, and
 * the same function called with "I" gets the reply. Problems are written to both plog logs and the
 * flow moves on rather than returning an error. After the rotograma attempt, the source record is
 * flagged and its control row keyed by 200 is deleted.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;

using Repositorio;
using Repositorio.DAL;
using Repositorio.DAL.Contexto;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Util;
using Repositorio.Util.Mail;
using Repositorio.Services.GerarDocumentoAutomatico.Enums;
using Repositorio.Services.GerarDocumentoAutomatico.Models;

namespace Repositorio.Services.GerarDocumentoAutomatico
{
    public partial class GerarDocumentoAutomatico
    {
        #region Métodos Privados

		/// <summary>
		/// Takes the queued record, the transaction whose context every database call here is built
		/// from, and the logger that receives every reported problem; it returns nothing, so
		/// callers learn of failures only through plog. Control runs: generation function, then on
		/// success parse camposadicionais, then if calcularrotograma is true optional routing,
		/// electronic delivery, flag update and control-row delete. The flag update and delete run
		/// whenever calcularrotograma is true, even if every rotograma step failed, because the
		/// inner catch absorbs those failures.
		/// </summary>
		private void GerarProgramacaoEmbarqueApartirColeta(gerardocumentoautomatico gerardocaut, Transacao pTransacao, LogIncluir plog)
        {
            // The outer try covers everything the inner try does not: the generation function,
            // JSON parsing, and the flag update and control-row delete after the rotograma block.
            // Exceptions from those parts are logged against the source record's identity, not the
            // programação's.
            try
            {
                // paramSP carries the outcome (erro, mensagem) and, when a programação was
                // produced or identified, its key fields grupo, empresa,
                // diferenciadorprogramacaoembarque and numeroprogramacaoembarque, which the
                // rotograma-step log calls reuse to point at the programação rather than at the
                // source record.
                fnc_gerardocumentoautomatico_processar_programacaoembarque paramSP;
                // The function is keyed by the issuing user code and the record's sequence number,
                // and runs on a context from pTransacao like every other database call in this
                // method.
                paramSP = new fnc_gerardocumentoautomatico_processar_programacaoembarqueFuncao(pTransacao.getContext()).Executar(gerardocaut.usuariocodigoemissor, gerardocaut.sequencia);

                // When the function reports an error, the method only logs: the JSON extras,
                // rotograma steps, flag update and control-row delete are all skipped, so this
                // method makes no further changes.
                if (paramSP.erro)
                {
                    // Chooses which document identity the error is filed under. A non-null
                    // numeroprogramacaoembarque means the function got far enough to number a
                    // programação, so the logs point at that programação (serie fixed at 0, no
                    // filial or unidade); otherwise they fall back to the source record's own
                    // grupo, empresa, filial, unidade, serie and numero.
                    if (paramSP.numeroprogramacaoembarque!= null)
                    {
                        // Builds the same text as the other branch: the function name, its two
                        // arguments and, on a new line, the function's own message. For
                        // usuariocodigoemissor 7 and sequencia 1500 the first line reads Retorno
                        // método "fnc_gerardocumentoautomatico_processar_programacaoembarque"
                        // paramêtros(7,1500): with mensagem on the next line.
                        var msgErro = String.Format("Retorno método \"fnc_gerardocumentoautomatico_processar_programacaoembarque\" paramêtros({0}," +
                                                   "{1}): ", gerardocaut.usuariocodigoemissor, gerardocaut.sequencia) + Environment.NewLine + paramSP.mensagem;

                        // General log entry at level Erro under the programação's identity.
                        // tipodocumento here comes from enuTipoDocumentoEmissaoAutomatica, while
                        // the automatic-document log below takes it from enuTipoDocumento, so the
                        // two logs carry codes from different enums for the same document.
                        // codigooperador receives the record's sequencia in this log.
                        plog.GravarLog(
                            tipolog: enuTipoLog.Erro,
                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                            descricao: msgErro,
                            descricaocompleta: null,
                            tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                            grupo: paramSP.grupo,
                            empresa: paramSP.empresa,
                            filial: null,
                            unidade: null,
                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                            serie: 0,
                            numero: paramSP.numeroprogramacaoembarque,
                            chaveacesso: null,
                            dataemissao: null,
                            caminho: null,
                            codigooperador: gerardocaut.sequencia,
                            exception: null,
                            eventoWindowsLog: null,
                            eventoWindowsFonte: null);

                        // Automatic-document log entry tied to the running service by
                        // ParametroSistema.CodigoServico and to the record by codigologservico; a
                        // failed generation is filed as Excecao, whereas the rotograma-step
                        // failures further down are filed as Alerta.
                        plog.GravarLogDocumentoAutomatico(
                            tipolog: (int)enuTipoLog.Excecao,
                            servico: ParametroSistema.CodigoServico,
                            codigologservico: gerardocaut.sequencia,
                            rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                            descricao: msgErro,
                            codigooperador: gerardocaut.usuariocodigoemissor,
                            tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                            grupo: paramSP.grupo,
                            empresa: paramSP.empresa,
                            filial: null,
                            unidade: null,
                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                            serie: 0,
                            numero: paramSP.numeroprogramacaoembarque,
                            chaveacesso: null,
                            dataemissao: null);
                    }
                    else
                    {
                        // Same message as the numbered branch; only the identity fields attached
                        // to the two log entries differ.
                        var msgErro = String.Format("Retorno método \"fnc_gerardocumentoautomatico_processar_programacaoembarque\" paramêtros({0}," +
                                                  "{1}): ", gerardocaut.usuariocodigoemissor, gerardocaut.sequencia) + Environment.NewLine + paramSP.mensagem;

                        // With no programação number available, the entry is filed under the
                        // source record's type and full key, including filial, unidade and its own
                        // serie, so the failure can still be traced back to the queued record.
                        plog.GravarLog(
                            tipolog: enuTipoLog.Erro,
                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                            descricao: msgErro,
                            descricaocompleta: null,
                            tipodocumento: gerardocaut.tipodocumento,
                            grupo: gerardocaut.grupo,
                            empresa: gerardocaut.empresa,
                            filial: gerardocaut.filial,
                            unidade: gerardocaut.unidade,
                            diferenciador: gerardocaut.diferenciadornumero,
                            serie: gerardocaut.serie,
                            numero: gerardocaut.numero,
                            chaveacesso: null,
                            dataemissao: null,
                            caminho: null,
                            codigooperador: gerardocaut.sequencia,
                            exception: null,
                            eventoWindowsLog: null,
                            eventoWindowsFonte: null);

                        // Same fallback identity in the automatic-document log, with the issuing
                        // user code as operator and level Excecao, matching the numbered branch.
                        plog.GravarLogDocumentoAutomatico(
                            tipolog: (int)enuTipoLog.Excecao,
                            servico: ParametroSistema.CodigoServico,
                            codigologservico: gerardocaut.sequencia,
                            rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                            descricao: msgErro,
                            codigooperador: gerardocaut.usuariocodigoemissor,
                            tipodocumento: gerardocaut.tipodocumento,
                            grupo: gerardocaut.grupo,
                            empresa: gerardocaut.empresa,
                            filial: gerardocaut.filial,
                            unidade: gerardocaut.unidade,
                            diferenciador: gerardocaut.diferenciadornumero,
                            serie: gerardocaut.serie,
                            numero: gerardocaut.numero,
                            chaveacesso: null,
                            dataemissao: null);
                    }
                }
                else
                {
                    // A successful run with null or empty camposadicionais ends the method here:
                    // no rotograma work, no flag update and no control-row delete.
                    if (!string.IsNullOrEmpty(paramSP.camposadicionais))
                    {
                        // camposadicionais is a JSON string, so it is parsed into a typed object
                        // whose nullable members decide which follow-up steps run.
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        fnc_gerardocumentoautomatico_processar_programacaoembarque_CamposAdicionais camposAdicionais;
                        // Example:
                        // {"calcularrotograma":true,"roteirizarrotograma":false,"gruporotograma":3,"empresarotograma":1,"veiculorotograma":"ABC","sequenciarotograma":10}
                        // skips routing but still runs electronic delivery. Members absent from
                        // the JSON stay null. Malformed JSON throws here, outside the inner try,
                        // so it lands in the outer catch and the flag update never runs.
                        camposAdicionais = serializer.Deserialize<fnc_gerardocumentoautomatico_processar_programacaoembarque_CamposAdicionais>(paramSP.camposadicionais);

                        // calcularrotograma is nullable: null and false both skip everything
                        // below, including the flag update and control-row delete, so only an
                        // explicit true continues.
                        if (camposAdicionais.calcularrotograma != null)
                        {
                            if (camposAdicionais.calcularrotograma == true)
                            {
                                // The inner try confines rotograma failures: an exception in
                                // routing, electronic delivery or their HTTP calls is logged, and
                                // control still reaches the flag update and control-row delete
                                // after the catch.
                                try
                                {
                                    // All four keys must be present before any rotograma call,
                                    // since each call below reads their .Value and the vehicle
                                    // string. Example: gruporotograma 3, empresarotograma 1,
                                    // sequenciarotograma 10 and an empty veiculorotograma fail the
                                    // check and go to the Processo Abortado message without
                                    // calling anything.
                                    if (camposAdicionais.gruporotograma != null && camposAdicionais.empresarotograma != null &&
                                        !string.IsNullOrEmpty(camposAdicionais.veiculorotograma) && camposAdicionais.sequenciarotograma != null)
                                    {
                                        // Routing is optional: a null or false roteirizarrotograma
                                        // skips straight to the electronic delivery region below;
                                        // only true runs the optimisation round trip first.
                                        if (camposAdicionais.roteirizarrotograma != null)
                                        {
                                            if (camposAdicionais.roteirizarrotograma == true)
                                            {
                                                #region Roteirização

                                                // Declared outside the using blocks because the same
                                                // variable receives the first call's result and is
                                                // then overwritten by the second call's result.
                                                fnc_rotograma_processar_otimizacaoentregas paramSPRoteirizacao = null;
                                                // Each call opens and disposes its own function
                                                // object; the returned result is read after the
                                                // using block has closed.
                                                using (var funcao = new fnc_rotograma_processar_otimizacaoentregasFuncao(pTransacao.getContext()))
                                                {
                                                    // First pass, tipoEnvio "E" with no parametros: the
                                                    // function returns enderecows and documentos, the
                                                    // address and JSON body for the POST below, or erro
                                                    // with a mensagem. tipoAcao 1 and mobile false are
                                                    // the same in both passes.
                                                    paramSPRoteirizacao = funcao.Executar(tipoEnvio: "E",
                                                                                          tipoAcao: 1,
                                                                                          iGrupo: camposAdicionais.gruporotograma.Value,
                                                                                          iEmpresa: camposAdicionais.empresarotograma.Value,
                                                                                          rntrc: camposAdicionais.veiculorotograma,
                                                                                          isequencia: camposAdicionais.sequenciarotograma.Value,
                                                                                          parametros: null,
                                                                                          mobile: false);
                                                }

                                                // If the function cannot build the request, the
                                                // failure is logged and the HTTP call and second
                                                // pass are skipped; electronic delivery still runs
                                                // because it sits outside this region.
                                                if (paramSPRoteirizacao.erro)
                                                {
                                                    // String.Format receives no arguments and the text
                                                    // has no placeholders, so the prefix is used as
                                                    // written; the function's mensagem follows on a new
                                                    // line.
                                                    var msgErro = String.Format("Retorno método \"fnc_rotograma_processar_otimizacaoentregas\": ") + Environment.NewLine + paramSPRoteirizacao.mensagem;

                                                    // Erro-level general entry filed under the
                                                    // programação returned by the generation function,
                                                    // not the source record, like every rotograma-step
                                                    // entry except those from the inner catch.
                                                    plog.GravarLog(
                                                    tipolog: enuTipoLog.Erro,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    descricaocompleta: null,
                                                    tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null,
                                                    caminho: null,
                                                    codigooperador: gerardocaut.sequencia,
                                                    exception: null,
                                                    eventoWindowsLog: null,
                                                    eventoWindowsFonte: null);

                                                    // In the automatic-document log, rotograma-step
                                                    // failures are recorded as Alerta, distinct from the
                                                    // Excecao used when generation itself fails.
                                                    plog.GravarLogDocumentoAutomatico(
                                                    tipolog: (int)enuTipoLog.Alerta,
                                                    servico: ParametroSistema.CodigoServico,
                                                    codigologservico: gerardocaut.sequencia,
                                                    rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    codigooperador: gerardocaut.usuariocodigoemissor,
                                                    tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null);
                                                }
                                                else
                                                {
                                                    // Sends documentos as the JSON body of a POST to the
                                                    // address from the function, passing
                                                    // SecurityProtocolType.Tls12; the returned
                                                    // RestRetorno's situacao and descricaoRetorno drive
                                                    // what follows.
                                                    RestRetorno retRoteirizacao = new RestCliente(paramSPRoteirizacao.enderecows, HttpVerb.POST, "application/json", null)
                                                    {
                                                        postDados = paramSPRoteirizacao.documentos
                                                    }.MakeRequest(TipoClient.WebService, false, SecurityProtocolType.Tls12);

                                                    // Two failure shapes are handled: no RestRetorno at
                                                    // all, or one whose situacao is Erro. Any other
                                                    // situacao counts as success and moves on to the
                                                    // second pass.
                                                    if (retRoteirizacao == null || retRoteirizacao.situacao == SituacaoRetorno.Erro)
                                                    {
                                                        // Starts empty and is filled by whichever branch
                                                        // below applies, so both log calls in that branch
                                                        // carry the matching text.
                                                        var msgErro = string.Empty;

                                                        // A returned object with situacao Erro has a
                                                        // descricaoRetorno to report; a null return has
                                                        // nothing to quote, hence the fixed message in the
                                                        // else branch.
                                                        if (retRoteirizacao != null && retRoteirizacao.situacao == SituacaoRetorno.Erro)
                                                        {
                                                            // Example: a descricaoRetorno of "timeout" gives
                                                            // Processo Abortado! Erro: timeout.
                                                            msgErro = string.Format("Processo Abortado! Erro: {0}", retRoteirizacao.descricaoRetorno);

                                                            // Logged under the programação's identity so the
                                                            // HTTP failure is attached to the document whose
                                                            // rotograma was being computed.
                                                            plog.GravarLog(
                                                            tipolog: enuTipoLog.Erro,
                                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                            descricao: msgErro,
                                                            descricaocompleta: null,
                                                            tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                                            grupo: paramSP.grupo,
                                                            empresa: paramSP.empresa,
                                                            filial: null,
                                                            unidade: null,
                                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                            serie: 0,
                                                            numero: paramSP.numeroprogramacaoembarque,
                                                            chaveacesso: null,
                                                            dataemissao: null,
                                                            caminho: null,
                                                            codigooperador: gerardocaut.sequencia,
                                                            exception: null,
                                                            eventoWindowsLog: null,
                                                            eventoWindowsFonte: null);

                                                            // Same failure at Alerta level in the
                                                            // automatic-document log; nothing is thrown, so
                                                            // electronic delivery still follows.
                                                            plog.GravarLogDocumentoAutomatico(
                                                            tipolog: (int)enuTipoLog.Alerta,
                                                            servico: ParametroSistema.CodigoServico,
                                                            codigologservico: gerardocaut.sequencia,
                                                            rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                            descricao: msgErro,
                                                            codigooperador: gerardocaut.usuariocodigoemissor,
                                                            tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                                            grupo: paramSP.grupo,
                                                            empresa: paramSP.empresa,
                                                            filial: null,
                                                            unidade: null,
                                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                            serie: 0,
                                                            numero: paramSP.numeroprogramacaoembarque,
                                                            chaveacesso: null,
                                                            dataemissao: null);
                                                        }
                                                        else
                                                        {
                                                            // Fixed text for the case where MakeRequest returned
                                                            // null and no service reply is available.
                                                            msgErro = "Processo Abortado! Não foi possível obter o retorno do WebService.";

                                                            // Same identity and level as the situacao Erro
                                                            // branch; only the message differs, so the two
                                                            // causes are told apart by text.
                                                            plog.GravarLog(
                                                            tipolog: enuTipoLog.Erro,
                                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                            descricao: msgErro,
                                                            descricaocompleta: null,
                                                            tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                                            grupo: paramSP.grupo,
                                                            empresa: paramSP.empresa,
                                                            filial: null,
                                                            unidade: null,
                                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                            serie: 0,
                                                            numero: paramSP.numeroprogramacaoembarque,
                                                            chaveacesso: null,
                                                            dataemissao: null,
                                                            caminho: null,
                                                            codigooperador: gerardocaut.sequencia,
                                                            exception: null,
                                                            eventoWindowsLog: null,
                                                            eventoWindowsFonte: null);

                                                            // Alerta entry for the missing reply; the second
                                                            // pass is not attempted because there is nothing to
                                                            // hand back to the function.
                                                            plog.GravarLogDocumentoAutomatico(
                                                            tipolog: (int)enuTipoLog.Alerta,
                                                            servico: ParametroSistema.CodigoServico,
                                                            codigologservico: gerardocaut.sequencia,
                                                            rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                            descricao: msgErro,
                                                            codigooperador: gerardocaut.usuariocodigoemissor,
                                                            tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                                            grupo: paramSP.grupo,
                                                            empresa: paramSP.empresa,
                                                            filial: null,
                                                            unidade: null,
                                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                            serie: 0,
                                                            numero: paramSP.numeroprogramacaoembarque,
                                                            chaveacesso: null,
                                                            dataemissao: null);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Second pass reuses the same four keys so the
                                                        // function applies the reply to the same rotograma
                                                        // it built the request for.
                                                        using (var funcao = new fnc_rotograma_processar_otimizacaoentregasFuncao(pTransacao.getContext()))
                                                        {
                                                            // tipoEnvio "I" with parametros set to the raw
                                                            // descricaoRetorno of the POST, leaving the reply's
                                                            // interpretation to the database function; the
                                                            // result replaces the first-pass object in
                                                            // paramSPRoteirizacao.
                                                            paramSPRoteirizacao = funcao.Executar(tipoEnvio: "I",
                                                                                                  tipoAcao: 1,
                                                                                                  iGrupo: camposAdicionais.gruporotograma.Value,
                                                                                                  iEmpresa: camposAdicionais.empresarotograma.Value,
                                                                                                  rntrc: camposAdicionais.veiculorotograma,
                                                                                                  isequencia: camposAdicionais.sequenciarotograma.Value,
                                                                                                  parametros: retRoteirizacao.descricaoRetorno,
                                                                                                  mobile: false);
                                                        }

                                                        // Only the function's own erro flag is checked after
                                                        // the second pass; success writes no log entry.
                                                        if (paramSPRoteirizacao.erro)
                                                        {
                                                            // Uses the same prefix as the first-pass error; the
                                                            // function's mensagem that follows carries the
                                                            // detail.
                                                            var msgErro = String.Format("Retorno método \"fnc_rotograma_processar_otimizacaoentregas\": ") + Environment.NewLine + paramSPRoteirizacao.mensagem;

                                                            // Erro-level general entry under the programação's
                                                            // identity, with the record's sequencia as
                                                            // codigooperador like the other rotograma entries.
                                                            plog.GravarLog(
                                                            tipolog: enuTipoLog.Erro,
                                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                            descricao: msgErro,
                                                            descricaocompleta: null,
                                                            tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                                            grupo: paramSP.grupo,
                                                            empresa: paramSP.empresa,
                                                            filial: null,
                                                            unidade: null,
                                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                            serie: 0,
                                                            numero: paramSP.numeroprogramacaoembarque,
                                                            chaveacesso: null,
                                                            dataemissao: null,
                                                            caminho: null,
                                                            codigooperador: gerardocaut.sequencia,
                                                            exception: null,
                                                            eventoWindowsLog: null,
                                                            eventoWindowsFonte: null);

                                                            // Alerta-level automatic-document entry; afterwards
                                                            // control falls through to electronic delivery
                                                            // exactly as on success.
                                                            plog.GravarLogDocumentoAutomatico(
                                                            tipolog: (int)enuTipoLog.Alerta,
                                                            servico: ParametroSistema.CodigoServico,
                                                            codigologservico: gerardocaut.sequencia,
                                                            rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                            descricao: msgErro,
                                                            codigooperador: gerardocaut.usuariocodigoemissor,
                                                            tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                                            grupo: paramSP.grupo,
                                                            empresa: paramSP.empresa,
                                                            filial: null,
                                                            unidade: null,
                                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                            serie: 0,
                                                            numero: paramSP.numeroprogramacaoembarque,
                                                            chaveacesso: null,
                                                            dataemissao: null);
                                                        }
                                                    }
                                                }

                                                #endregion
                                            }
                                        }

                                        #region Entrega eletrônica

                                        // Electronic delivery runs whenever the four keys are
                                        // present, whether routing was skipped, failed or
                                        // succeeded; it mirrors routing, with its own result
                                        // variable that the second pass overwrites.
                                        fnc_rotograma_processar_jsoncercaeletronica paramSPEntregaEletronica = null;
                                        // Built on a context from pTransacao like the routing
                                        // calls, with the function object disposed when the call
                                        // returns.
                                        using (var funcao = new fnc_rotograma_processar_jsoncercaeletronicaFuncao(pTransacao.getContext()))
                                        {
                                            // First pass sends cnae and imodeloveiculo as null, so
                                            // grupo, empresa, vehicle and sequence identify the
                                            // rotograma; on success it returns enderecows and
                                            // percursotrajeto for the POST.
                                            paramSPEntregaEletronica = funcao.Executar(tipoEnvio: "E",
                                                                                       tipoAcao: 1,
                                                                                       iGrupo: camposAdicionais.gruporotograma.Value,
                                                                                       iEmpresa: camposAdicionais.empresarotograma.Value,
                                                                                       cnae: null,
                                                                                       imodeloveiculo: null,
                                                                                       rntrc: camposAdicionais.veiculorotograma,
                                                                                       isequencia: camposAdicionais.sequenciarotograma.Value,
                                                                                       parametros: null);
                                        }

                                        // A failed first pass logs and leaves this region without
                                        // any HTTP call; control then goes to the flag update
                                        // after the inner catch.
                                        if (paramSPEntregaEletronica.erro)
                                        {
                                            // The message names
                                            // fnc_rotograma_processar_jsoncercaeletronica, which
                                            // tells electronic-delivery failures apart from
                                            // routing failures in the logs.
                                            var msgErro = String.Format("Retorno método \"fnc_rotograma_processar_jsoncercaeletronica\": ") + Environment.NewLine + paramSPEntregaEletronica.mensagem;

                                            // Erro-level general entry filed under the programação
                                            // identity with serie 0 and no filial or unidade.
                                            plog.GravarLog(
                                            tipolog: enuTipoLog.Erro,
                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                            descricao: msgErro,
                                            descricaocompleta: null,
                                            tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                            grupo: paramSP.grupo,
                                            empresa: paramSP.empresa,
                                            filial: null,
                                            unidade: null,
                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                            serie: 0,
                                            numero: paramSP.numeroprogramacaoembarque,
                                            chaveacesso: null,
                                            dataemissao: null,
                                            caminho: null,
                                            codigooperador: gerardocaut.sequencia,
                                            exception: null,
                                            eventoWindowsLog: null,
                                            eventoWindowsFonte: null);

                                            // Alerta in the automatic-document log, the same level
                                            // as the routing failures.
                                            plog.GravarLogDocumentoAutomatico(
                                            tipolog: (int)enuTipoLog.Alerta,
                                            servico: ParametroSistema.CodigoServico,
                                            codigologservico: gerardocaut.sequencia,
                                            rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                            rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                            descricao: msgErro,
                                            codigooperador: gerardocaut.usuariocodigoemissor,
                                            tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                            grupo: paramSP.grupo,
                                            empresa: paramSP.empresa,
                                            filial: null,
                                            unidade: null,
                                            diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                            serie: 0,
                                            numero: paramSP.numeroprogramacaoembarque,
                                            chaveacesso: null,
                                            dataemissao: null);
                                        }
                                        else
                                        {
                                            // POSTs percursotrajeto as JSON to the returned
                                            // address with the same client settings as the routing
                                            // request.
                                            RestRetorno retEntregaEletronica = new RestCliente(paramSPEntregaEletronica.enderecows, HttpVerb.POST, "application/json", null)
                                            {
                                                postDados = paramSPEntregaEletronica.percursotrajeto
                                            }.MakeRequest(TipoClient.WebService, false, SecurityProtocolType.Tls12);

                                            // Null or situacao Erro is failure; any other reply
                                            // proceeds to the second pass.
                                            if (retEntregaEletronica == null || retEntregaEletronica.situacao == SituacaoRetorno.Erro)
                                            {
                                                // Filled by one of the two branches below before
                                                // logging.
                                                var msgErro = string.Empty;

                                                // Distinguishes a reply reporting an error, whose
                                                // description is quoted, from no reply at all.
                                                if (retEntregaEletronica != null && retEntregaEletronica.situacao == SituacaoRetorno.Erro)
                                                {
                                                    // Example: a descricaoRetorno of "invalid route"
                                                    // gives Processo Abortado! Erro: invalid route.
                                                    msgErro = string.Format("Processo Abortado! Erro: {0}", retEntregaEletronica.descricaoRetorno);

                                                    // Both entries in this branch use the programação
                                                    // identity from paramSP, not the camposAdicionais
                                                    // values used for the function calls.
                                                    plog.GravarLog(
                                                    tipolog: enuTipoLog.Erro,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    descricaocompleta: null,
                                                    tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null,
                                                    caminho: null,
                                                    codigooperador: gerardocaut.sequencia,
                                                    exception: null,
                                                    eventoWindowsLog: null,
                                                    eventoWindowsFonte: null);

                                                    // Alerta-level automatic-document entry; no retry is
                                                    // made and no exception leaves the block.
                                                    plog.GravarLogDocumentoAutomatico(
                                                    tipolog: (int)enuTipoLog.Alerta,
                                                    servico: ParametroSistema.CodigoServico,
                                                    codigologservico: gerardocaut.sequencia,
                                                    rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    codigooperador: gerardocaut.usuariocodigoemissor,
                                                    tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null);
                                                }
                                                else
                                                {
                                                    // Fixed text because a null RestRetorno has no
                                                    // description to report.
                                                    msgErro = "Processo Abortado! Não foi possível obter o retorno do WebService.";

                                                    // Logged like the other HTTP failure; the text is
                                                    // the only difference between the two causes.
                                                    plog.GravarLog(
                                                    tipolog: enuTipoLog.Erro,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    descricaocompleta: null,
                                                    tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null,
                                                    caminho: null,
                                                    codigooperador: gerardocaut.sequencia,
                                                    exception: null,
                                                    eventoWindowsLog: null,
                                                    eventoWindowsFonte: null);

                                                    // After this entry the region ends; the second pass
                                                    // is skipped as there is no reply to pass back.
                                                    plog.GravarLogDocumentoAutomatico(
                                                    tipolog: (int)enuTipoLog.Alerta,
                                                    servico: ParametroSistema.CodigoServico,
                                                    codigologservico: gerardocaut.sequencia,
                                                    rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    codigooperador: gerardocaut.usuariocodigoemissor,
                                                    tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null);
                                                }
                                            }
                                            else
                                            {
                                                // Second pass with the same keys as the first so the
                                                // reply is applied to the same rotograma.
                                                using (var funcao = new fnc_rotograma_processar_jsoncercaeletronicaFuncao(pTransacao.getContext()))
                                                {
                                                    // tipoEnvio "I" hands the POST reply's
                                                    // descricaoRetorno to the function as parametros;
                                                    // cnae and imodeloveiculo stay null as in the first
                                                    // pass.
                                                    paramSPEntregaEletronica = funcao.Executar(tipoEnvio: "I",
                                                                                               tipoAcao: 1,
                                                                                               iGrupo: camposAdicionais.gruporotograma.Value,
                                                                                               iEmpresa: camposAdicionais.empresarotograma.Value,
                                                                                               cnae: null,
                                                                                               imodeloveiculo: null,
                                                                                               rntrc: camposAdicionais.veiculorotograma,
                                                                                               isequencia: camposAdicionais.sequenciarotograma.Value,
                                                                                               parametros: retEntregaEletronica.descricaoRetorno);
                                                }

                                                // Only a reported error is logged; success is
                                                // silent.
                                                if (paramSPEntregaEletronica.erro)
                                                {
                                                    // Same prefix as this function's first-pass error,
                                                    // followed by its mensagem.
                                                    var msgErro = String.Format("Retorno método \"fnc_rotograma_processar_jsoncercaeletronica\": ") + Environment.NewLine + paramSPEntregaEletronica.mensagem;

                                                    // Erro-level general entry under the programação
                                                    // identity, like the first-pass failure of this
                                                    // function.
                                                    plog.GravarLog(
                                                    tipolog: enuTipoLog.Erro,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    descricaocompleta: null,
                                                    tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null,
                                                    caminho: null,
                                                    codigooperador: gerardocaut.sequencia,
                                                    exception: null,
                                                    eventoWindowsLog: null,
                                                    eventoWindowsFonte: null);

                                                    // Alerta-level automatic-document entry; control
                                                    // then leaves the rotograma region and reaches the
                                                    // flag update.
                                                    plog.GravarLogDocumentoAutomatico(
                                                    tipolog: (int)enuTipoLog.Alerta,
                                                    servico: ParametroSistema.CodigoServico,
                                                    codigologservico: gerardocaut.sequencia,
                                                    rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                                    descricao: msgErro,
                                                    codigooperador: gerardocaut.usuariocodigoemissor,
                                                    tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                                    grupo: paramSP.grupo,
                                                    empresa: paramSP.empresa,
                                                    filial: null,
                                                    unidade: null,
                                                    diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                                    serie: 0,
                                                    numero: paramSP.numeroprogramacaoembarque,
                                                    chaveacesso: null,
                                                    dataemissao: null);
                                                }
                                            }
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        #region Erro

                                        // Reached when gruporotograma, empresarotograma or
                                        // sequenciarotograma is null, or veiculorotograma is null
                                        // or empty; no rotograma call is made and the flag update
                                        // still runs.
                                        var msgErro = "Processo Abortado! Calculo rotograma não foi possível definir a pk do rotograma.";

                                        // Erro-level general entry under the programação identity,
                                        // since the programação itself was generated without
                                        // error.
                                        plog.GravarLog(
                                        tipolog: enuTipoLog.Erro,
                                        rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                        descricao: msgErro,
                                        descricaocompleta: null,
                                        tipodocumento: (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque,
                                        grupo: paramSP.grupo,
                                        empresa: paramSP.empresa,
                                        filial: null,
                                        unidade: null,
                                        diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                        serie: 0,
                                        numero: paramSP.numeroprogramacaoembarque,
                                        chaveacesso: null,
                                        dataemissao: null,
                                        caminho: null,
                                        codigooperador: gerardocaut.sequencia,
                                        exception: null,
                                        eventoWindowsLog: null,
                                        eventoWindowsFonte: null);

                                        // Alerta-level automatic-document entry, the same level
                                        // used for the step failures.
                                        plog.GravarLogDocumentoAutomatico(
                                        tipolog: (int)enuTipoLog.Alerta,
                                        servico: ParametroSistema.CodigoServico,
                                        codigologservico: gerardocaut.sequencia,
                                        rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                        rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                        descricao: msgErro,
                                        codigooperador: gerardocaut.usuariocodigoemissor,
                                        tipodocumento: (int)enuTipoDocumento.Programacaoembarque,
                                        grupo: paramSP.grupo,
                                        empresa: paramSP.empresa,
                                        filial: null,
                                        unidade: null,
                                        diferenciador: paramSP.diferenciadorprogramacaoembarque,
                                        serie: 0,
                                        numero: paramSP.numeroprogramacaoembarque,
                                        chaveacesso: null,
                                        dataemissao: null);

                                        #endregion
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Exceptions from any rotograma step land here and are filed
                                    // under the source record's identity with the exception
                                    // object, passing EventoWindowsLog and EventoWindowsFonte,
                                    // which the step-failure entries leave null; descricao is null
                                    // so the exception carries the detail.
                                    plog.GravarLog(
                                    tipolog: enuTipoLog.Excecao,
                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                    descricao: null,
                                    descricaocompleta: null,
                                    tipodocumento: gerardocaut.tipodocumento,
                                    grupo: gerardocaut.grupo,
                                    empresa: gerardocaut.empresa,
                                    filial: gerardocaut.filial,
                                    unidade: gerardocaut.unidade,
                                    diferenciador: gerardocaut.diferenciadornumero,
                                    serie: gerardocaut.serie,
                                    numero: gerardocaut.numero,
                                    chaveacesso: null,
                                    dataemissao: null,
                                    caminho: null,
                                    codigooperador: gerardocaut.sequencia,
                                    exception: ex,
                                    eventoWindowsLog: EventoWindowsLog,
                                    eventoWindowsFonte: EventoWindowsFonte);

                                    // The exception object itself is passed as descricao, and the
                                    // level is Alerta rather than the Excecao the outer catch
                                    // uses; after this the method continues to the flag update
                                    // instead of returning.
                                    plog.GravarLogDocumentoAutomatico(
                                    tipolog: (int)enuTipoLog.Alerta,
                                    servico: ParametroSistema.CodigoServico,
                                    codigologservico: gerardocaut.sequencia,
                                    rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                                    rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                                    descricao: ex,
                                    codigooperador: gerardocaut.usuariocodigoemissor,
                                    tipodocumento: gerardocaut.tipodocumento,
                                    grupo: gerardocaut.grupo,
                                    empresa: gerardocaut.empresa,
                                    filial: gerardocaut.filial,
                                    unidade: gerardocaut.unidade,
                                    diferenciador: gerardocaut.diferenciadornumero,
                                    serie: gerardocaut.serie,
                                    numero: gerardocaut.numero,
                                    chaveacesso: null,
                                    dataemissao: null);
                                }

                                // Runs whenever calcularrotograma is true, after the inner
                                // try/catch, regardless of how the rotograma steps ended.
                                using (var gerardocumentoautomaticoRepositorio = new gerardocumentoautomaticoRepositorio(pTransacao.getContext()))
                                {
                                    // Reloads the queued record by sequencia; it must exist,
                                    // because a null here throws on the next line and the outer
                                    // catch handles it, skipping the control-row delete.
                                    var gerardocumentoautomatico = gerardocumentoautomaticoRepositorio.Find(gerardocaut.sequencia);
                                    // Stores the
                                    // enuRotinaEmissaoAutomatica.GerarProgramacaoEmbarqueApartirColeta
                                    // value as an int in gerarprogramacaoembarque on the reloaded
                                    // row.
                                    gerardocumentoautomatico.gerarprogramacaoembarque = (int)enuRotinaEmissaoAutomatica.GerarProgramacaoEmbarqueApartirColeta;
                                    // Passes the property name with the entity, naming the one
                                    // field this method changes.
                                    gerardocumentoautomaticoRepositorio.Atualizar(gerardocumentoautomatico, "gerarprogramacaoembarque");
                                    // Saves the flag change on its own, before the control-row
                                    // repository is opened.
                                    gerardocumentoautomaticoRepositorio.SaveAll();
                                }

                                // A second repository, also on a context from pTransacao, handles
                                // the emission-control row.
                                using (var gerardocumentoautomatico_controleemissaoRepositorio = new gerardocumentoautomatico_controleemissaoRepositorio(pTransacao.getContext()))
                                {
                                    // Looks up the control row by the record's sequencia and the
                                    // literal 200 as the second key part.
                                    var gerardocumentoautomatico_controleemissao = gerardocumentoautomatico_controleemissaoRepositorio.Find(gerardocaut.sequencia, 200);
                                    // The row may be absent; then nothing is deleted and nothing
                                    // is logged.
                                    if (gerardocumentoautomatico_controleemissao != null)
                                    {
                                        // Removes the control row for this record and key 200 once
                                        // the rotograma step has been attempted.
                                        gerardocumentoautomatico_controleemissaoRepositorio.Excluir(gerardocumentoautomatico_controleemissao);
                                        // Persists the delete; this save is skipped entirely when
                                        // no row was found.
                                        gerardocumentoautomatico_controleemissaoRepositorio.SaveAll();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the inner try: the generation function,
                // deserialisation, the flag update and the control-row delete. Filed under the
                // source record's identity at Excecao with the exception, EventoWindowsLog and
                // EventoWindowsFonte.
                plog.GravarLog(
                tipolog: enuTipoLog.Excecao,
                rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                descricao: null,
                descricaocompleta: null,
                tipodocumento: gerardocaut.tipodocumento,
                grupo: gerardocaut.grupo,
                empresa: gerardocaut.empresa,
                filial: gerardocaut.filial,
                unidade: gerardocaut.unidade,
                diferenciador: gerardocaut.diferenciadornumero,
                serie: gerardocaut.serie,
                numero: gerardocaut.numero,
                chaveacesso: null,
                dataemissao: null,
                caminho: null,
                codigooperador: gerardocaut.sequencia,
                exception: ex,
                eventoWindowsLog: EventoWindowsLog,
                eventoWindowsFonte: EventoWindowsFonte);

                // Matching automatic-document entry at Excecao with the exception as descricao;
                // the method then returns normally, so the caller sees no failure.
                plog.GravarLogDocumentoAutomatico(
                tipolog: (int)enuTipoLog.Excecao,
                servico: ParametroSistema.CodigoServico,
                codigologservico: gerardocaut.sequencia,
                rotinaemissao: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico,
                rotina: ToString() + ".GerarProgramacaoEmbarqueApartirColeta",
                descricao: ex,
                codigooperador: gerardocaut.usuariocodigoemissor,
                tipodocumento: gerardocaut.tipodocumento,
                grupo: gerardocaut.grupo,
                empresa: gerardocaut.empresa,
                filial: gerardocaut.filial,
                unidade: gerardocaut.unidade,
                diferenciador: gerardocaut.diferenciadornumero,
                serie: gerardocaut.serie,
                numero: gerardocaut.numero,
                chaveacesso: null,
                dataemissao: null);
            }
        }

		#endregion
	}
}
