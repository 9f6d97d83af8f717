/*
 * Imports simplified fiscal notes from EDI files into pre_notafiscalsimples rows, then turns
 * pending rows into final notes. ImportaCTF goes through the origin folder of each active
 * Abastecimento or Pedagio schedule. It copies each file to the backup folder and makes sure the
 * destination folder exists. executeImport parses one file with the EDI layout picked by the
 * schedule's code, checks unit, company and supplier parameters, and saves one pre-note with
 * exactly one item for each new note; problems become error rows and a NotaErro status.
 * processaNotaSimples checks a pre-note, writes the final note and its items, runs the
 * database-side calculations, the payable and the odometer steps, and commits only when all of
 * them pass. gravarLogRetorno is its common way to record a failure against the pre-note.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Helpers.Enums;
using Repositorio.Entidades.Repositorios;
using Repositorio.Entidades.Repositorios.Base;
using Repositorio.Entidades.Types.PelvivioImportaNotaFiscalSimples;
using Repositorio.Services.PelvivioImportEdi;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Repositorio.Services.PelvivioImportaNotaFiscalSimples
{
    /// <summary>
    /// Overrides executeImport and executeProcessing from IImport. The methods share only the log
    /// field. Each method that needs a Transacao creates its own instead of keeping one on the
    /// instance.
    /// </summary>
    public class PelvivioImportaNotaFiscalSimples : IImport
    {
        /// <summary>
        /// Static fields are initialized before any instance initializer runs, so the two event
        /// names are already set here even though they are declared further down.
        /// </summary>
        public Repositorio.Services.Maintenance.PelvivioImportaNotaFiscalSimples ParametroSistema = new Repositorio.Services.Maintenance.PelvivioImportaNotaFiscalSimples(EventoWindowsLog, EventoWindowsFonte);
        /// <summary>
        /// Used by the parameterless constructor. The constructor that takes a LogIncluir replaces
        /// it, but only after this initializer has already built a default one. GravaLog is passed
        /// to every Transacao and to the repositories built without a context; GravarLog records
        /// the exceptions that the methods catch.
        /// </summary>
        private LogIncluir log = new LogIncluir(enuCodigoServico.PelvivioImportaNotaFiscalSImples, EventoWindowsLog, EventoWindowsFonte);
        public static string tipoImportacao = "CTF";
        private static string EventoWindowsLog = "PelvivioImportaNotaFiscalSimples";
        private static string EventoWindowsFonte = "ImportaNota";


        #region Construtor
        /// <summary>
        /// Lets a caller pass in its own LogIncluir, so that the transactions and error logs of
        /// this importer report through it.
        /// </summary>
        public PelvivioImportaNotaFiscalSimples(LogIncluir log)
        {
            this.log = log;
        }
        #endregion

        public PelvivioImportaNotaFiscalSimples()
        {
        }

        #region IMPORTAÇÃO CTF
        /// <summary>
        /// Prepares the schedule folders for the Abastecimento and Pedagio imports. It does not
        /// parse any file.
        /// </summary>
        public void ImportaCTF()
        {
            // Only the schedule repository is queried below. The Transacao is disposed once the
            // loop finishes.
            Transacao t = new Transacao(log.GravaLog);
            var ediprogramacao_logRepositorio = new ediprogramacao_logRepositorio(t.getContext());
            var importsRepositorio = new ediprocessadoRepositorio(t.getContext());
            var ediprogramacaoRepositorio = new ediprogramacaoRepositorio(t.getContext());

            // Keeps schedules with ativoinativo equal to 1 whose tipoimportacao is Abastecimento
            // or Pedagio. ToList runs the query once, before any directory work starts.
            var retornoagenda = ediprogramacaoRepositorio.Get(x => x.ativoinativo == 1 && new[] { (int)enuVerificaArquivoImportar.Abastecimento, (int)enuVerificaArquivoImportar.Pedagio }.Contains(x.tipoimportacao)).ToList();


            foreach (var agenda in retornoagenda)
            {
                try
                {
                    // GetFiles("*.*") lists only the files directly in the origin folder, not its
                    // subfolders. A missing or unreadable folder throws, and the catch then moves
                    // on to the next schedule.
                    DirectoryInfo d = new DirectoryInfo(agenda.diretorioorigemimportacao);
                    FileInfo[] files = d.GetFiles("*.*");

                    foreach (var file in files)
                    {
                        var filenameordir = Path.Combine(agenda.diretorioorigemimportacao, file.Name);

                        // A backup is made only when a backup folder is configured. The folder is
                        // created on first use, and File.Copy with overwrite set to true replaces
                        // any earlier backup that has the same file name.
                        if (!string.IsNullOrEmpty(agenda.diretoriobackup))
                        {
                            if (!Directory.Exists(agenda.diretoriobackup))
                            {
                                Directory.CreateDirectory(agenda.diretoriobackup);
                            }
                            string destFile = Path.Combine(agenda.diretoriobackup, file.Name);
                            File.Copy(filenameordir, destFile, true);
                        }
                        // Opening and at once closing the reader throws when the file cannot be
                        // opened for reading. That sends the schedule to the catch, so its
                        // remaining files are skipped.
                        var reader = new System.IO.StreamReader(Path.Combine(agenda.diretorioorigemimportacao, file.Name));
                        reader.Close();

                        // Creates the destination folder if it does not exist, so that later steps
                        // that move or check files there find it.
                        if (!Directory.Exists(agenda.diretoriodestino))
                        {
                            Directory.CreateDirectory(agenda.diretoriodestino);
                        }

                        var verificaImportado = File.Exists(Path.Combine(agenda.diretoriodestino, file.Name));
                    }
                }
                catch (Exception ex)
                {
                    // One failing file ends the work on its whole schedule but not on other
                    // schedules. The entry is logged under the tag VerificarNotaPendente.
                    log.GravarLog(enuTipoLog.Error, this.ToString() + ".VerificarNotaPendente", ex);
                    t.Dispose();
                    continue;
                }

            }
            t.Dispose();
        }
        #endregion

        /// <summary>
        /// Parses one EDI file and stores each note in it that is not already imported as a
        /// pre_notafiscalsimples header with a single item. It returns log lines for files or notes
        /// that were skipped.
        /// </summary>
        public override IList<EdiProgramacao_Log> executeImport(FileInfo file, ediprogramacao agenda)
        {
            var quantidadecombustivel = 1; // Quando não existir a quantidade será inserida 1 for padrão.
            var t = new Transacao(log.GravaLog);
            var pre_notafiscalsimples_erroTipoRepositorio = new pre_notafiscalsimples_erroRepositorio(t.getContext());
            var listaEdiProgramacao_Log = new List<EdiProgramacao_Log>();
            var notafiscalsimplesVerificaImportado = new ediprocessadoRepositorio(t.getContext());
            var pre_notafiscasimplesTipoRepositorio = new pre_notafiscalsimplesRepositorio(t.getContext());
            // jaImportado is set when the whole file was seen before. notaidentificador holds the
            // interchange identifier that is used for that check.
            bool jaImportado = false;
            var notaidentificador = "";
            #region EDI TYPES
            try
            {
                Edi Edi = null;
                // Only codes 2000 and 2010 choose a layout. Any other code leaves Edi null, so the
                // next call throws; the outer catch then logs it and returns the list without
                // calling OnComplete.
                switch (agenda.codigoedi)
                {
                    case 2000:
                        Edi = new Repositorio.Entidades.Repositorios.edi2000();
                        break;
                    case 2010:
                        Edi = new Repositorio.Entidades.Repositorios.edi2010();
                        break;

                }
                #endregion
                #region READFILE
                // This one reader is shared by the identifier read and by trataArquivo. It is
                // closed only after the note loop, and only when no exception occurs.
                var reader = new System.IO.StreamReader(Path.Combine(file.DirectoryName, file.Name));
                notaidentificador = Edi.retornoIdentificacaoIntercambio(reader);
                // A file whose interchange identifier is already in ediprocessado is skipped as a
                // whole. A null identifier skips this check, and the file is imported.
                if (notaidentificador != null && notafiscalsimplesVerificaImportado.ediImportado(notaidentificador.ToString()))
                {
                    listaEdiProgramacao_Log.Add(new EdiProgramacao_Log(agenda.sequencia, ("Arquivo: " + file.Name.ToString() + " já importado")));
                    jaImportado = true;
                }
                #endregion
                if (!jaImportado)
                {
                    // status is declared outside the note loop. A NotaErro set by the parameter
                    // checks or by an earlier note therefore carries over to every later note of
                    // the same file.
                    var status = 1;
                    #region PARAMETROS
                    var unidadeParametroTipoRepositorio = new unidade_parametroRepositorio(t.getContext());
                    // Unit parameters are looked up by grupo, empresa, filial and unidade of the
                    // schedule, for the NotaFiscalSimples document type.
                    var unidade_parametroTipoResultado = unidadeParametroTipoRepositorio.Find(agenda.grupo, agenda.empresa, agenda.filial, agenda.unidade, (int)enuTipoDocumento.NotaFiscalSimples);
                    if (unidade_parametroTipoResultado == null)
                    {
                        // The error row gets a new value from the pre_notafiscalsimples sequence.
                        // That value is never used as the id of a saved pre-note.
                        pre_notafiscalsimples_erroTipoRepositorio.insereErro(("Parametros da unidade não definido para a GEFU: " + (agenda.grupo + "/" + agenda.empresa + "/" + agenda.filial + "/" + agenda.unidade)).ToString(), (int)pre_notafiscasimplesTipoRepositorio.NextVal("pre_notafiscalsimples_seq"), (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                        status = (int)enuStatusNotaFiscalSimples.NotaErro;
                    }

                    var empresaParametroTipoRepositorio = new empresa_parametroRepositorio(t.getContext());
                    var empresa_parametroTipoResultado = empresaParametroTipoRepositorio.Find(agenda.grupo, agenda.empresa, (int)enuTipoDocumento.NotaFiscalSimples);
                    if (empresa_parametroTipoResultado == null)
                    {
                        pre_notafiscalsimples_erroTipoRepositorio.insereErro(("Parametros da empresa não informados para o GE: " + (agenda.grupo + "/" + agenda.empresa)).ToString(), (int)pre_notafiscasimplesTipoRepositorio.NextVal("pre_notafiscalsimples_seq"), (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                        status = (int)enuStatusNotaFiscalSimples.NotaErro;
                    }

                    var cadastrovinculoparametrotipodocumentoRepositorio = new cadastro_vinculo_parametrotipodocumentoRepositorio(t.getContext());
                    // Supplier-level parameters are looked up by the schedule's cnpjcpfcodigo as a
                    // Fornecedor link. The Pedagio item defaults and the payment form are taken
                    // from this row later on.
                    var cadastro_vinculo_parametrotipodocumentoRetorno = cadastrovinculoparametrotipodocumentoRepositorio.Find(agenda.grupo, agenda.empresa, agenda.cnpjcpfcodigo, (int)enuCadVinParamTipoDoc.Fornecedor, (int)enuTipoDocumento.NotaFiscalSimples);
                    if (cadastro_vinculo_parametrotipodocumentoRetorno == null)
                    {
                        pre_notafiscalsimples_erroTipoRepositorio.insereErro(("Parametros por tipo de documento não definidos para o CNPJ: " + (agenda.cnpjcpfcodigo)).ToString(), (int)pre_notafiscasimplesTipoRepositorio.NextVal("pre_notafiscalsimples_seq"), (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                        status = (int)enuStatusNotaFiscalSimples.NotaErro;
                    }

                    #endregion

                    #region VALIDA_ARQUIVOS
                    // Each parsed note is handled on its own. A note that is already imported only
                    // adds a log line and does not stop the rest of the file.
                    foreach (var arquivoNota in Edi.trataArquivo(reader).ToList())
                    {
                        // Key rule used throughout the loop: Pedagio notes are keyed by the
                        // schedule's cnpjcpfcodigo, and other notes by the supplier read from the
                        // file. The key is combined with number, issue date and vehicle.
                        if (!pre_notafiscasimplesTipoRepositorio.verificaNotaImportada(agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Pedagio ? agenda.cnpjcpfcodigo : arquivoNota.fornecedor, arquivoNota.numero, arquivoNota.dtemissao, arquivoNota.veiculo))
                        {
                            //Incluir PreNota
                            int id = (int)pre_notafiscasimplesTipoRepositorio.NextVal("pre_notafiscalsimples_seq");
                            #region OBJECTS
                            var pre_notafiscalsimples_itemTipoRepositorio = new pre_notafiscalsimples_itemRepositorio(t.getContext());
                            var pre_notafiscalsimples_item_Tipo = new pre_notafiscalsimples_item();
                            var tipoveiculo_centrocustoRepositorio = new tipoveiculo_centrocustoRepositorio(t.getContext());
                            var manifestoTipoRepositorio = new manifestoRepositorio(t.getContext());
                            var veiculo_motoristaRepositorio = new veiculo_motoristaRepositorio(t.getContext());
                            var produto_clifor_fornecedorRepositorio = new produto_clifor_fornecedorRepositorio(t.getContext());
                            tipoveiculo_centrocusto tipoveiculoCentrocusto = null;
                            produto Produto = null;
                            #endregion
                            #region Checa Duplicidade Nota Simples
                            // The company setting is read again for every note. FirstOrDefault
                            // gives the type's default value when no configuration row exists,
                            // which matches neither branch below.
                            var ChecarDuplicidadeNota = new empresa_configuracaoRepositorio(t.getContext()).Get(x => x.grupo == agenda.grupo && x.empresa == agenda.empresa).Select(x => x.checarduplicidadenotafiscalentrada).FirstOrDefault();
                            var notafiscalentradaRepositorio = new notafiscalentradaRepositorio(t.getContext());
                            // Stays true, meaning no clash, unless a check runs. A false result
                            // from the repository means a normal entry note with the same key
                            // already exists, as the error text below states.
                            bool duplicidade = true;
                            if (ChecarDuplicidadeNota == (int)enuTipoDuplicidade.DuplicidadeFornecedorModeloNotaSerie)
                            {
                                // The NotaSerie variant also compares the issue date; the other
                                // variant compares only supplier and number. numero.Value throws
                                // when numero is null, and that ends the whole file through the
                                // outer catch.
                                duplicidade = notafiscalentradaRepositorio.checarDuplicidadeNotaSimples(agenda.grupo, agenda.empresa,
                                    agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Pedagio ? agenda.cnpjcpfcodigo : arquivoNota.fornecedor,
                                    arquivoNota.numero.Value, arquivoNota.dtemissao);
                            }
                            else if (ChecarDuplicidadeNota == (int)enuTipoDuplicidade.DuplicidadeFornecedorModelo)
                            {
                                duplicidade = notafiscalentradaRepositorio.checarDuplicidadeNotaSimples(agenda.grupo, agenda.empresa,
                                    agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Pedagio ? agenda.cnpjcpfcodigo : arquivoNota.fornecedor,
                                    arquivoNota.numero.Value);
                            }
                            if (!duplicidade)
                            {
                                pre_notafiscalsimples_erroTipoRepositorio.insereErro("Nota fiscal de entrada simplificada do Fornecedor: " + (agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Pedagio ? agenda.cnpjcpfcodigo : arquivoNota.fornecedor) + " e Número: " + arquivoNota.numero + " já cadastrada em nota fiscal de entrada normal.", id, (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                                status = (int)enuStatusNotaFiscalSimples.NotaErro;
                            }
                            #endregion
                            #region VALIDA FORNECEDOR SE EXISTE
                            // Supplier existence is checked only for Abastecimento, because
                            // Pedagio notes use the schedule's cnpjcpfcodigo as supplier.
                            if (agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Abastecimento)
                            {
                                if (arquivoNota.fornecedor == null)
                                {
                                    pre_notafiscalsimples_erroTipoRepositorio.insereErro("Fornecedor não localizado no arquivo ", id, (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                                    status = (int)enuStatusNotaFiscalSimples.NotaErro;
                                }
                                else
                                {
                                    var cadastrorpositorio = new cadastroRepositorio(t.getContext());
                                    if (cadastrorpositorio.Find(arquivoNota.fornecedor.Trim()) == null)
                                    {
                                        pre_notafiscalsimples_erroTipoRepositorio.insereErro("Fornecedor: " + arquivoNota.fornecedor + " não cadastrado ", id, (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                                        status = (int)enuStatusNotaFiscalSimples.NotaErro;
                                    }
                                }
                            }
                            #endregion
                            #region ATUALIZA CAMPOS PELO UNIDADE PARAMETRO
                            // Payment condition and the sequence discriminator come from the unit
                            // parameters. When those parameters are missing, the parsed values
                            // stay.
                            if (unidade_parametroTipoResultado != null)
                            {
                                arquivoNota.condicaopagamento = unidade_parametroTipoResultado.condicaopagamento;
                                arquivoNota.diferenciadorsequencia = unidade_parametroTipoResultado.diferenciadornumeropadrao;
                            }
                            #endregion
                            #region ATUALIZA CAMPOS PELO CADASTROPARAMNOTA
                            // The payment form always comes from the supplier link. Only Pedagio
                            // notes also take their item product, group, subgroup, basepara and
                            // reduzido from the link's Pedagio defaults.
                            if (cadastro_vinculo_parametrotipodocumentoRetorno != null)
                            {
                                arquivoNota.formapagamento = cadastro_vinculo_parametrotipodocumentoRetorno.formapagamento1;

                                if (agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Pedagio)
                                {
                                    pre_notafiscalsimples_item_Tipo.produto = cadastro_vinculo_parametrotipodocumentoRetorno.produtopadraoimportacaopedagio;
                                    pre_notafiscalsimples_item_Tipo.grupoproduto = cadastro_vinculo_parametrotipodocumentoRetorno.grupoprodutopadraoimportacaopedagio;
                                    pre_notafiscalsimples_item_Tipo.subgrupoproduto = cadastro_vinculo_parametrotipodocumentoRetorno.subgrupoprodutopadraoimportacaopedagio;
                                    pre_notafiscalsimples_item_Tipo.basepara = cadastro_vinculo_parametrotipodocumentoRetorno.baseparaimportacaopedagio;
                                    pre_notafiscalsimples_item_Tipo.reduzido = cadastro_vinculo_parametrotipodocumentoRetorno.reduzidoimportacaopedagio;
                                }
                            }
                            #endregion
                            #region GRAVA DADOS NA PRE NOTA

                            // The vehicle is looked up by the plate from the file. Its fields are
                            // copied to the note only in the final else branch, that is, when the
                            // vehicle exists and the Abastecimento note has a supplier.
                            var veiculoTypeRetorno = new veiculoRepositorio(t.getContext()).Find(arquivoNota.veiculo);
                            if (arquivoNota.fornecedor == null && agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Abastecimento)
                            {
                                pre_notafiscalsimples_erroTipoRepositorio.insereErro("Fornecedor não localizado no arquivo ", id, (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                                status = (int)enuStatusNotaFiscalSimples.NotaErro;
                            }
                            else if (veiculoTypeRetorno == null)
                            {
                                pre_notafiscalsimples_erroTipoRepositorio.insereErro("Veículo: " + arquivoNota.veiculo + " não cadastrado ", id, (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                                status = (int)enuStatusNotaFiscalSimples.NotaErro;
                            }
                            else
                            {
                                #region CENTROCUSTO PELA TIPO VEICULO CENTROCUSTO
                                // The cost center of the vehicle type is matched on the vehicle's
                                // tipoveiculo and on the company, branch and unit where it is
                                // located. It stays null when the vehicle is missing or nothing
                                // matches.
                                tipoveiculoCentrocusto = tipoveiculo_centrocustoRepositorio.Get(x => x.tipoveiculo == veiculoTypeRetorno.tipoveiculo && x.empresalocado == veiculoTypeRetorno.empresalocado && x.filiallocado == veiculoTypeRetorno.filiallocado && x.unidadelocado == veiculoTypeRetorno.unidadelocado).FirstOrDefault();
                                #endregion
                                #region BUSCAR MOTORISTA
                                // Stays empty when the company parameters are missing or
                                // buscarmotorista has another value. processaNotaSimples later
                                // rejects a pre-note with an empty motorista.
                                string motorista = "";
                                if (empresa_parametroTipoResultado != null)
                                {
                                    if (empresa_parametroTipoResultado.buscarmotorista == (int)Enums.enuBuscarMotorista.VeiculoMotorista)
                                    {
                                        motorista = veiculo_motoristaRepositorio.buscaMotorista(t, agenda.grupo, agenda.empresa, arquivoNota.veiculo);
                                    }
                                    else if (empresa_parametroTipoResultado.buscarmotorista == (int)Enums.enuBuscarMotorista.ManifestoCiot)
                                    {
                                        motorista = manifestoTipoRepositorio.buscarMotorista(agenda.grupo, agenda.empresa, arquivoNota.veiculo, arquivoNota.dtemissao);
                                    }
                                }

                                #endregion
                                arquivoNota.motorista = motorista;
                                arquivoNota.tipofrota = veiculoTypeRetorno.tipofrota;
                                arquivoNota.empresalocado = veiculoTypeRetorno.empresalocado;
                                arquivoNota.filiallocado = veiculoTypeRetorno.filiallocado;
                                arquivoNota.unidadelocado = veiculoTypeRetorno.unidadelocado;
                                arquivoNota.cnpjcpfcodigoveiculo = veiculoTypeRetorno.proprietario;
                                arquivoNota.filialproprietaria = veiculoTypeRetorno.filial;
                            }

                            #endregion

                            #region CENTROCUSTO PARA ITENS DA NOTA
                            // The item cost center depends on utilizarcentrocustoedictf: Veiculo
                            // uses the vehicle's own value, TipoCentrocusto uses the match above,
                            // and any other value uses the supplier link's
                            // centrocustoimportacaopedagio. Without company parameters it stays
                            // null; a null-conditional source also yields null when its object is
                            // missing.
                            int? centrocusto = null;
                            if (empresa_parametroTipoResultado != null)
                            {
                                if (empresa_parametroTipoResultado.utilizarcentrocustoedictf == (int)Enums.enuUtilizarCentrocusto.Veiculo)
                                {
                                    centrocusto = veiculoTypeRetorno?.centrocusto;
                                }
                                else if (empresa_parametroTipoResultado.utilizarcentrocustoedictf == (int)Enums.enuUtilizarCentrocusto.TipoCentrocusto)
                                {
                                    centrocusto = tipoveiculoCentrocusto?.centrocusto;
                                }
                                else
                                {
                                    centrocusto = cadastro_vinculo_parametrotipodocumentoRetorno?.centrocustoimportacaopedagio;
                                }
                            }
                            #endregion
                            #region GRAVA DADOS DO ITEM
                            // Pedagio items already carry the default product from the supplier
                            // link. Here its fuel type is filled in, or an error is recorded when
                            // no default product is set.
                            if (agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Pedagio)
                            {
                                if (cadastro_vinculo_parametrotipodocumentoRetorno != null)
                                {
                                    // Convert.ToString of a null value returns an empty string, so
                                    // a missing default product goes to the error branch instead
                                    // of throwing.
                                    if (!string.IsNullOrEmpty(Convert.ToString(cadastro_vinculo_parametrotipodocumentoRetorno.produtopadraoimportacaopedagio)))
                                    {
                                        Produto = new produtoRepositorio(t.getContext()).Find(agenda.grupo, agenda.empresa, cadastro_vinculo_parametrotipodocumentoRetorno.produtopadraoimportacaopedagio);
                                        // When the product lookup finds nothing, the fuel type
                                        // falls back to NaoIdentificado and no error is recorded.
                                        pre_notafiscalsimples_item_Tipo.tipocombustivel = Produto != null ? Produto.tipocombustivel : (int)enuTipoCombustivel.NaoIdentificado;
                                    }
                                    else
                                    {
                                        pre_notafiscalsimples_erroTipoRepositorio.insereErro(("Produto padrão da importação de pedágio não informado").ToString(), id, (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                                        status = (int)enuStatusNotaFiscalSimples.NotaErro;
                                    }
                                }

                            }
                            else if (agenda.tipoimportacao == (int)enuVerificaArquivoImportar.Abastecimento)
                            {
                                // Abastecimento items map the fuel type read from the file,
                                // through the schedule supplier's product-origin table, to a
                                // product of this company.
                                pre_notafiscalsimples_item_Tipo.produto = produto_clifor_fornecedorRepositorio.buscaProdutoPorProdutoOrigem(agenda.grupo, agenda.empresa, arquivoNota.tipocombustivel, agenda.cnpjcpfcodigo);
                                if (pre_notafiscalsimples_item_Tipo.produto != null)
                                {
                                    RetornoBuscaProduto retorno = new produto_agrupamentoRepositorio(t.getContext()).buscaDadosProduto(agenda.grupo, agenda.empresa, pre_notafiscalsimples_item_Tipo.produto);
                                    if (retorno != null)
                                    {
                                        pre_notafiscalsimples_item_Tipo.grupoproduto = retorno.grupoproduto;
                                        pre_notafiscalsimples_item_Tipo.subgrupoproduto = retorno.subgruproduto;
                                        pre_notafiscalsimples_item_Tipo.reduzido = retorno.reduzido;
                                        // A cost center chosen earlier has priority. The product's
                                        // own cost center is used only when none was chosen. The
                                        // item assignment further down keeps this value because it
                                        // falls back to the item's current value.
                                        pre_notafiscalsimples_item_Tipo.centrocusto = (centrocusto == null ? retorno.centrocusto : centrocusto);
                                        pre_notafiscalsimples_item_Tipo.basepara = retorno.basepara;
                                    }
                                }
                                else
                                {
                                    pre_notafiscalsimples_erroTipoRepositorio.insereErro(("Produto padrão da importação não informado").ToString(), id, (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                                    status = (int)enuStatusNotaFiscalSimples.NotaErro;
                                }
                            }
                            #endregion
                            #region Grava dados das pre notas
                            // Company keys, id, user, the green semaforo and zero discount are
                            // fixed here for every pre-note, whatever the file contains.
                            arquivoNota.grupo = agenda.grupo;
                            arquivoNota.empresa = agenda.empresa;
                            arquivoNota.filial = agenda.filial;
                            arquivoNota.unidade = agenda.unidade;
                            arquivoNota.id = id;
                            // The round trip through a string drops the fractions of a second. For
                            // example, 10:15:42.873 is stored as 10:15:42. dtentrada below keeps
                            // only the date, at midnight.
                            arquivoNota.dtinc = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            arquivoNota.tipodocumento = (int)enuTipoDocumento.NotaFiscalSimples;
                            arquivoNota.codigousuario = agenda.usuarioimportacao;
                            arquivoNota.usuarioemissor = agenda.usuarioimportacao;
                            arquivoNota.semaforo = (int)enuSemaforo.VerdeNormal;
                            // Pedagio notes normally have no supplier in the file, so they end up
                            // with the schedule's cnpjcpfcodigo. Suppliers from the file are
                            // trimmed.
                            arquivoNota.fornecedor = (arquivoNota.fornecedor != null ? arquivoNota.fornecedor.Trim() : agenda.cnpjcpfcodigo);
                            arquivoNota.dtentrada = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                            arquivoNota.valorapagar = arquivoNota.valortotal;
                            arquivoNota.moedautilizada = 1;
                            arquivoNota.valordesconto = 0;
                            arquivoNota.status = status;
                            // A quantity of zero or less is replaced by the default of 1. For
                            // example, 0 becomes 1 and 35.5 stays 35.5. The item quantity below
                            // follows the same rule.
                            arquivoNota.quantidadetotalcombustivel = (arquivoNota.quantidadetotalcombustivel > 0 ? arquivoNota.quantidadetotalcombustivel : quantidadecombustivel);

                            // The header is saved before the item, because the item points at it
                            // through idnota.
                            pre_notafiscasimplesTipoRepositorio.Adicionar(arquivoNota);
                            pre_notafiscasimplesTipoRepositorio.SaveAll();

                            pre_notafiscalsimples_item_Tipo.grupo = arquivoNota.grupo;
                            pre_notafiscalsimples_item_Tipo.empresa = arquivoNota.empresa;
                            pre_notafiscalsimples_item_Tipo.filial = arquivoNota.filial;
                            pre_notafiscalsimples_item_Tipo.unidade = arquivoNota.unidade;
                            pre_notafiscalsimples_item_Tipo.diferenciadorsequencia = arquivoNota.diferenciadorsequencia;
                            // Each pre-note gets exactly one item, always with sequence number 1.
                            pre_notafiscalsimples_item_Tipo.sequenciaitem = 1;
                            pre_notafiscalsimples_item_Tipo.dtinc = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            pre_notafiscalsimples_item_Tipo.idnota = arquivoNota.id;
                            pre_notafiscalsimples_item_Tipo.centrocusto = centrocusto ?? pre_notafiscalsimples_item_Tipo.centrocusto;
                            pre_notafiscalsimples_item_Tipo.complementodescricaoproduto = arquivoNota.complementodescricaoproduto;
                            pre_notafiscalsimples_item_Tipo.quantidade = (arquivoNota.quantidadetotalcombustivel > 0 ? arquivoNota.quantidadetotalcombustivel : quantidadecombustivel);
                            // A unit price of zero is replaced by the total. For example, total
                            // 120 with unit price 0 and quantity 0 gives an item with quantity 1
                            // at 120.
                            pre_notafiscalsimples_item_Tipo.valorunitario = (arquivoNota.valorunitario == 0 ? arquivoNota.valortotal : arquivoNota.valorunitario);
                            pre_notafiscalsimples_item_Tipo.valortotal = arquivoNota.valortotal;
                            pre_notafiscalsimples_item_Tipo.valordesconto = 0;
                            pre_notafiscalsimples_itemTipoRepositorio.Adicionar(pre_notafiscalsimples_item_Tipo);
                            pre_notafiscalsimples_itemTipoRepositorio.SaveAll();
                            #endregion
                        }
                        else
                        {
                            // The message always shows the schedule's cnpjcpfcodigo, even for
                            // Abastecimento, where the check used the supplier from the file.
                            listaEdiProgramacao_Log.Add(new EdiProgramacao_Log(agenda.sequencia, ("Nota número: " + arquivoNota.numero + " Fornecedor: " + agenda.cnpjcpfcodigo + " Placa :" + arquivoNota.veiculo + " Data de emissão" + arquivoNota.dtemissao + " já importada")));
                        }
                    }
                    #endregion
                }
                reader.Close();

            }
            catch (Exception ex)
            {
                // On any exception, the log lines gathered so far are returned as they are.
                // OnComplete is skipped, and pre-notes already saved for earlier notes remain.
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".executeImport", ex);
                return listaEdiProgramacao_Log;
            }
            // OnComplete runs only after a run without exceptions, which includes a file skipped
            // as already imported.
            OnComplete(file, agenda, listaEdiProgramacao_Log);
            return listaEdiProgramacao_Log;
        }
        /// <summary>
        /// Picks up the pre-notes that are waiting and passes each one to the repository's
        /// fncProcessaNotaSimples.
        /// </summary>
        public override void executeProcessing(ediprogramacao ediProgramacao)
        {
            var prenotafiscalsimplesrepositorio = new pre_notafiscalsimplesRepositorio(log.GravaLog);
            #region objetos
            // Only rows with status AguardandoImportacao are taken, oldest dtinc first. The list
            // is loaded fully before processing starts.
            var prenotafiscalsimples = prenotafiscalsimplesrepositorio.Get(x => x.status == (int)enuStatusNotaFiscalSimples.AguardandoImportacao).OrderBy(x => x.dtinc).ToList();


            #endregion
            foreach (var prenota in prenotafiscalsimples)
            {
                try
                {
                    // Each pre-note gets a new repository. An exception is logged, and the loop
                    // goes on with the next pre-note.
                    var repositorio = new pre_notafiscalsimplesRepositorio(log.GravaLog);
                    repositorio.fncProcessaNotaSimples(prenota, ediProgramacao);

                }
                catch (Exception ex)
                {
                    log.GravarLog(enuTipoLog.Error, this.ToString() + ".ExecuteProcessing", ex);
                }

            }
        }

        #region PROCESSA NOTA SIMPLES

        /// <summary>
        /// Turns one pre-note into a final simplified note. The transacao transaction carries the
        /// checks, the database functions and the status change. transacao_erro carries the
        /// inserted header and items. Every handled failure rolls back both transactions, and both
        /// are committed only at the end.
        /// </summary>
        public void processaNotaSimples(pre_notafiscalsimples prenota, ediprogramacao ediProgramacao)
        {
            var insereitem = false;
            var transacao = new Transacao(log.GravaLog);
            var transacao_erro = new Transacao(log.GravaLog);
            var prenotafiscalsimplesRepositorio = new pre_notafiscalsimplesRepositorio(transacao.getContext());
            var parametrosCadastroPorTipo = new List<string>();
            try
            {

                var erro = new pre_notafiscalsimples_erroRepositorio(transacao.getContext());

                #region VERIFICAÇÕES
                // The old error rows of this pre-note are deleted inside the transaction, so that
                // only the errors of this run describe it.
                transacao.Begin();
                erro.excluiErro(prenota.id);
                var veiculo = new veiculoRepositorio(transacao.getContext()).Find(prenota.veiculo);
                // Vehicle, company and unit parameters, both supplier links and the driver are
                // required. Each missing one adds a message.
                if (veiculo == null) parametrosCadastroPorTipo.Add("Veículo não cadastrado. ");

                var empresaParametro = new empresa_parametroRepositorio(transacao.getContext()).Find(prenota.grupo, prenota.empresa, prenota.tipodocumento);
                if (empresaParametro == null) parametrosCadastroPorTipo.Add("Parâmetros da empresa não definidos. ");

                var unidadeParametro = new unidade_parametroRepositorio(transacao.getContext()).Find(prenota.grupo, prenota.empresa, prenota.filial, prenota.unidade, prenota.tipodocumento);
                if (unidadeParametro == null) parametrosCadastroPorTipo.Add("Parâmetros da unidade não definidos. ");

                var cadastroVinculoParamTipoDoc = new cadastro_vinculo_parametrotipodocumentoRepositorio(transacao.getContext()).Find(prenota.grupo, prenota.empresa, ediProgramacao.cnpjcpfcodigo, (int)enuCadVinParamTipoDoc.Fornecedor, (int)enuTipoDocumento.NotaFiscalSimples);
                if (cadastroVinculoParamTipoDoc == null) parametrosCadastroPorTipo.Add("Parâmetros do cadastro por tipo de documento não definidos. ");

                var cadastroVinculoParam = new cadastro_vinculo_parametroRepositorio(transacao.getContext()).Find(prenota.grupo, prenota.empresa, ediProgramacao.cnpjcpfcodigo, (int)enuCadastroVinculoParametro.Fornecedor);
                if (cadastroVinculoParam == null) parametrosCadastroPorTipo.Add("Parâmetros do cadastro por tipo de documento não definidos. ");


                if (string.IsNullOrEmpty(prenota.motorista)) parametrosCadastroPorTipo.Add("Motorista não definido. ");

                // The loop returns during its first pass, so only the first problem is recorded.
                // For example, with both the vehicle and the driver missing, only the vehicle
                // message is stored.
                foreach (var parametro in parametrosCadastroPorTipo)
                {
                    gravarLogRetorno(transacao, parametro, System.Convert.ToInt32(prenota.id));
                    transacao.Rollback();
                    return;
                }

                #endregion

                // Concrete classes are chosen by tipodocumento: AbastecimentoInterno types for
                // internal fuelling and Ctf types for NotaFiscalSimples.
                notafiscalsimples notafiscalsimplesType = null;
                notafiscalsimples_item notaItemType = null;
                var notafiscalsimplesRepositorio = new notafiscasimplesRepositorio(transacao.getContext());
                var notafiscalsimpleItemRepositorio = new notafiscalsimples_itemRepositorio(transacao.getContext());

                #region VERIFICA TIPO DE DOCUMENTO
                // Any other tipodocumento leaves notafiscalsimplesType null. Setting sequencia
                // then throws, and only the outer catch logs it; no error row is written.
                if (prenota.tipodocumento == (int)enuTipoDocumento.AbastecimentoInterno)
                    notafiscalsimplesType = new AbastecimentoInterno();
                else if (prenota.tipodocumento == (int)enuTipoDocumento.NotaFiscalSimples)
                    notafiscalsimplesType = new Ctf();

                if (prenota.tipodocumento == (int)enuTipoDocumento.AbastecimentoInterno)
                    notaItemType = new AbastecimentoInterno_Item();
                else if (prenota.tipodocumento == (int)enuTipoDocumento.NotaFiscalSimples)
                    notaItemType = new Ctf_Item();
                #endregion

                // The next sequence number is reserved first, because the marker, tyre,
                // calculation and odometer calls below are keyed by this sequence and the unit's
                // diferenciadornumeropadrao.
                notafiscalsimplesType.sequencia = notafiscalsimplesRepositorio.buscaProximaSequencia(prenota);
                // The string round trip drops the time part of the issue date before it is used by
                // the database functions.
                prenota.dtemissao = Convert.ToDateTime(prenota.dtemissao.ToString("yyyy-MM-dd"));

                fnc_busca_marcador_veiculo marcadorVeiculoFunction = null;
                fnc_calcula_notaFiscalsimplesinterna calculaNotaSimplesInternaFunction = null;
                fnc_calcula_notafiscalsimplesexterna calculaNotaSimplesExternaFunction = null;

                #region FUNCTIONS
                try
                {
                    // When the returned flag equals "S", the returned message is recorded against
                    // the pre-note and processing stops.
                    var verificaBloqueioRetorno = prenotafiscalsimplesRepositorio.verificaBloqueioContabilidade(transacao, prenota);
                    if (verificaBloqueioRetorno.UsuarioPossuiAcessoEspecialDocumentoParaAlterarIgnorandoBloqueioContabilidade == "S")
                    {
                        gravarLogRetorno(transacao, verificaBloqueioRetorno.mensagem.ToString(), System.Convert.ToInt32(prenota.id));
                        transacao.Rollback();
                        return;
                    }
                    // The order matters: the vehicle marker needs the sequence reserved above, and
                    // calculaDiferenca works from the marker it returns. unidadeParametro cannot
                    // be null here, because the checks above returned in that case.
                    prenotafiscalsimplesRepositorio.buscaCavalo(transacao, prenota);
                    marcadorVeiculoFunction = prenotafiscalsimplesRepositorio.buscaMarcadorVeiculo(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia);
                    prenotafiscalsimplesRepositorio.calculaDiferenca(transacao, prenota, marcadorVeiculoFunction);
                }
                catch (Exception ex)
                {
                    gravarLogRetorno(transacao, (ex.InnerException == null) ? ex.Message : ex.InnerException.Message, System.Convert.ToInt32(prenota.id));
                    transacao.Rollback();
                    return;
                }
                #endregion
                // The current rate of the default currency is passed to the value calculation.
                // With no unit price, the item values are left as they are.
                var valorDolar = new moeda_cambioRepositorio(transacao.getContext()).buscaValorAtualMoedaPadrao();
                if (prenota.valorunitario != null)
                {
                    // valorutilizaredictf decides whether values are computed without or with
                    // discount. Any other setting leaves the item values unchanged.
                    if (empresaParametro.valorutilizaredictf == (int)enuUtilizarValor.SemDesconto)
                    {
                        notaItemType = notaItemType.calculaValoresSemDesconto(prenota, notaItemType, notafiscalsimplesType, valorDolar);
                    }
                    else if (empresaParametro.valorutilizaredictf == (int)enuUtilizarValor.ComDesconto)
                    {

                        notaItemType = notaItemType.calculaValoresComDesconto(prenota, notaItemType, valorDolar);
                    }
                }
                // The header is inserted through transacao_erro, separately from the checks
                // running on transacao.
                using (var notafiscalsimplesRepositorio1 = new notafiscasimplesRepositorio(transacao_erro.getContext()))
                {
                    transacao_erro.Begin();
                    try
                    {
                        notafiscalsimplesRepositorio1.Adicionar(notafiscalsimplesType);
                        notafiscalsimplesRepositorio1.SaveAll();

                    }
                    catch (Exception e)
                    {
                        // The message two levels of inner exception deep is used when it exists;
                        // otherwise the top message is used. A single inner exception is skipped.
                        gravarLogRetorno(transacao_erro, ((e.InnerException?.InnerException?.Message)) ?? (e.Message), Convert.ToInt32(prenota.id));
                        transacao_erro.Rollback();
                        transacao.Rollback();
                        return;
                    }
                }
                #region valida itens

                try
                {
                    using (var pre_notafiscalsimples_itemRepositorio = new pre_notafiscalsimples_itemRepositorio(transacao.getContext()))
                    {
                        // All pre-items of this pre-note are turned into note items one at a time,
                        // in the same order they are returned.
                        var listaItens = pre_notafiscalsimples_itemRepositorio.Get(x => x.idnota == prenota.id).ToList();

                        foreach (var item in listaItens)
                        {
                            // The item's reduzido must be enabled for its cost center in
                            // planoconta_habilitado_centrocusto for the same group and company.
                            if (new planoconta_habilitado_centrocustoRepositorio(transacao.getContext()).Get(x => x.grupo == item.grupo
                            && x.empresa == item.empresa && x.reduzido == item.reduzido
                            && x.centrocusto == item.centrocusto).Count() == 0)
                            {
                                // parametrosCadastroPorTipo is still empty at this point, since
                                // any earlier entry made the method return. Messages added here
                                // stop the whole pre-note at the check below.
                                parametrosCadastroPorTipo.Add("Centro de Custo " + item.centrocusto + " não habilitado para o Reduzido ");
                            }
                            // A nullable number without a value turns into an empty string through
                            // ToString(), so these checks catch a null reduzido or cost center.
                            if (string.IsNullOrEmpty(item.reduzido.ToString()))
                            {
                                parametrosCadastroPorTipo.Add("Reduzido não definido.");
                            }
                            else if (string.IsNullOrEmpty(item.centrocusto.ToString()))
                            {
                                parametrosCadastroPorTipo.Add("Centro de Custo não definido.");
                            }
                            foreach (var msg in parametrosCadastroPorTipo)
                            {
                                gravarLogRetorno(transacao, msg, System.Convert.ToInt32(prenota.id));
                            }
                            if (parametrosCadastroPorTipo.Count > 0)
                            {
                                transacao.Rollback();
                                transacao_erro.Rollback();
                                return;
                            }

                            // Copies the pre-item, gives it the next item sequence of the header,
                            // fills in defaults, and then applies the supplier link parameters, in
                            // that order.
                            notaItemType = notaItemType.TransformaPreItemEmNotaFiscalSimplesItem(notaItemType, item, prenota);
                            notaItemType = notaItemType.buscaSequencia(notaItemType, notafiscalsimplesType);
                            notaItemType = notaItemType.atribuiValoresPadrao(notaItemType);
                            notaItemType = notaItemType.atribuiValoresCadVinParamTipDoc(notaItemType, cadastroVinculoParamTipoDoc);
                            try
                            {
                                // The item is saved through transacao_erro. The pump mark, tyre
                                // movement and the internal and external calculations then run on
                                // transacao for this item.
                                using (var notafiscalsimples_itemRepositorio = new notafiscalsimples_itemRepositorio(transacao_erro.getContext()))
                                {
                                    notafiscalsimples_itemRepositorio.Adicionar(notaItemType);
                                    notafiscalsimples_itemRepositorio.SaveAll();
                                }
                                prenotafiscalsimplesRepositorio.verificaMarcacaoBomba(transacao, prenota, item.bombacombustivel);
                                prenotafiscalsimplesRepositorio.atualizaMovimentoPneu(transacao, prenota, veiculo, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia, item);
                                calculaNotaSimplesInternaFunction = prenotafiscalsimplesRepositorio.calculaNotaSimplesInterna(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia, veiculo.mediaconsumofabrica, notafiscalsimplesType.marcador);
                                calculaNotaSimplesExternaFunction = prenotafiscalsimplesRepositorio.calculaNotaSimplesExterna(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia, veiculo.mediaconsumofabrica, notafiscalsimplesType.marcador);
                            }
                            catch (Exception ex)
                            {
                                gravarLogRetorno(transacao, (ex.InnerException == null) ? ex.Message : ex.InnerException.Message, System.Convert.ToInt32(prenota.id));
                                // A failure here records NotaErro against the pre-note but does
                                // not stop the loop. This item skips the header update and does
                                // not set insereitem; its saved note item, if any, is not removed
                                // here.
                                continue;
                            }

                            // The header is read through transacao_erro. Its new values are
                            // computed from the two calculation results by a repository on
                            // transacao, and it is saved back through transacao_erro.
                            using (var notafiscasimplesRepositorio = new notafiscasimplesRepositorio(transacao_erro.getContext()))
                            {
                                var notaFiscalSimplesAtualiza = notafiscasimplesRepositorio.Find(notafiscalsimplesType.grupo, notafiscalsimplesType.empresa, notafiscalsimplesType.filial, notafiscalsimplesType.unidade, notafiscalsimplesType.diferenciadorsequencia, notafiscalsimplesType.sequencia);
                                notaFiscalSimplesAtualiza = new notafiscasimplesRepositorio(transacao.getContext()).atualizaValoresAposInsercao(notaFiscalSimplesAtualiza, calculaNotaSimplesInternaFunction, calculaNotaSimplesExternaFunction);
                                notafiscasimplesRepositorio.Atualizar(notaFiscalSimplesAtualiza);
                                notafiscasimplesRepositorio.SaveAll();
                            }
                            insereitem = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    gravarLogRetorno(transacao, (ex.InnerException == null) ? ex.Message : ex.InnerException.Message, Convert.ToInt32(prenota.id));
                    transacao.Rollback();
                    transacao_erro.Rollback();
                    return;
                }
                #endregion

                // When no item made it through, for example a pre-note with no items, both
                // transactions are rolled back and no message is recorded.
                if (!insereitem)
                {
                    transacao.Rollback();
                    transacao_erro.Rollback();
                    return;
                }
                #region GERA CONTA A PAGAR
                // This call has no try of its own. Its exception goes to the outer catch, which
                // only writes to the log file, and the finally disposes both transactions without
                // an explicit rollback.
                prenotafiscalsimplesRepositorio.geraContaAPagar(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia, empresaParametro.reduzido1, cadastroVinculoParam, cadastroVinculoParamTipoDoc, empresaParametro);
                #endregion
                #region bloqueiaKmMaior
                try
                {
                    // A non-empty message blocks the note. Here the error row goes through erro on
                    // the main context and not through gravarLogRetorno, so the pre-note status is
                    // not set to NotaErro.
                    Repositorio.Entidades.Funcoes.fnc_bloqueiokm_maior bloqueiaKmMaiorRetorno = prenotafiscalsimplesRepositorio.bloqueiaKmMaior(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia, notafiscalsimplesType.marcador);
                    if (!string.IsNullOrEmpty(bloqueiaKmMaiorRetorno.mensagem) && !bloqueiaKmMaiorRetorno.mensagem.Equals(""))
                    {
                        erro.insereErro(bloqueiaKmMaiorRetorno.mensagem, Convert.ToInt32(prenota.id), (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                        transacao.Rollback();
                        transacao_erro.Rollback();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    gravarLogRetorno(transacao, (ex.InnerException == null) ? ex.Message : ex.InnerException.Message, Convert.ToInt32(prenota.id));
                    transacao_erro.Rollback();
                    transacao.Rollback();
                    return;
                }
                #endregion

                #region recalcula hodometro e km percorrido
                try
                {
                    // The odometer is recalculated first, then the semaforo is changed, and then
                    // fncProcessaNota runs, all for the same sequence.
                    prenotafiscalsimplesRepositorio.recalculaHodometro(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia);
                    prenotafiscalsimplesRepositorio.trocaSemaforo(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia);
                    prenotafiscalsimplesRepositorio.fncProcessaNota(transacao, prenota, unidadeParametro.diferenciadornumeropadrao, notafiscalsimplesType.sequencia);
                }
                catch (Exception ex)
                {
                    gravarLogRetorno(transacao, (ex.InnerException == null) ? ex.Message : ex.InnerException.Message, Convert.ToInt32(prenota.id));
                    transacao.Rollback();
                    transacao_erro.Rollback();
                    return;
                }
                #endregion
                #region Atualiza status prenota
                // The pre-note is marked NotaImportada inside the main transaction, so it becomes
                // visible only once the commit below succeeds.
                using (var prenotafiscalsimplesRepositorio1 = new pre_notafiscalsimplesRepositorio(transacao.getContext()))
                {
                    prenotafiscalsimplesRepositorio1.atualizaProcessada(prenota.id, (int)Repositorio.Entidades.Helpers.Enums.enuStatusNotaFiscalSimples.NotaImportada);
                }
                #endregion
                // The main transaction commits first, then transacao_erro. The finally block
                // disposes both again after this return.
                transacao.Commit();
                transacao_erro.Commit();
                transacao_erro.Dispose();
                return;
            }

            catch (Exception ex)
            {
                // Reached by exceptions that are not handled above, such as an unknown document
                // type or a failure in geraContaAPagar. It only writes to the log file and does
                // not record an error row or a status for the pre-note.
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".VerificarNotaPendente", ex);
                return;
            }
            finally
            {
                transacao.Dispose();
                transacao_erro.Dispose();
            }
        }

        /// <summary>
        /// Records a failure against a pre-note in two steps: an error row with the cleaned
        /// message, then status NotaErro. The transacao parameter is not used; both repositories
        /// are built from log.GravaLog.
        /// </summary>
        public void gravarLogRetorno(Transacao transacao,
            string mensagem, int id)
        {

            #region Log
            try
            {
                var pre_notafiscalsimples_erroTipoRepositorio = new pre_notafiscalsimples_erroRepositorio(log.GravaLog);
                var prenotafiscalsimplesRepositorio = new pre_notafiscalsimplesRepositorio(log.GravaLog);
                // Every "ERROR: P0001:" in the message is removed, and the rest is kept. For
                // example, "ERROR: P0001: Km menor" is stored as " Km menor", with the leading
                // space.
                pre_notafiscalsimples_erroTipoRepositorio.insereErro(mensagem.ToString().Replace("ERROR: P0001:", ""), Convert.ToInt32(id),
                                                    (int)enuTipoIconeRetorno.Error, (int)enuNomeTelaRetorno.NotaFiscalSimples);
                // Marks the pre-note as NotaErro. The status update runs after the error row
                // insert and is skipped if that insert throws.
                prenotafiscalsimplesRepositorio.atualizaProcessada(Convert.ToInt32(id), (int)enuStatusNotaFiscalSimples.NotaErro);
            }
            catch (Exception ex)
            {
                // Failures while recording are logged and swallowed, so the caller's rollback and
                // return always go ahead.
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".VerificarNotaPendente", ex);
            }
            #endregion
        }
        #endregion
    }
}
