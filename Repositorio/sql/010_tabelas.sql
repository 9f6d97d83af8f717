-- Tabelas dos serviços. As colunas são as propriedades das classes de Repositorio.Entidades/src/Repositorios
-- (nome em minúsculas, tipo e obrigatoriedade como a classe declara; chaves = [Key]/[Column(Order)]), menos
-- manutencao.usuario_login, que não tem classe (só as funções fnc_usuario_processar_* a usam).
-- Tipos: int -> integer, long -> bigint, string -> varchar([StringLength]) ou text, DateTime -> timestamp,
-- decimal -> numeric, byte[] -> bytea; colunas não anuláveis na classe (ou [Required]) são NOT NULL.
-- Os valores iniciais das classes (ex.: exportacaoarquivo.tipoinclusao = 2) viram DEFAULT.

-- Sequências: RepositorioBase.Sequence(tabela, schema) lê <schema>.<tabela>_id_seq; o LogIncluir lê
-- manutencao.logservico_sequencia_seq; exportacaoarquivo_arquivobinario.id é Identity (o INSERT não o informa).
CREATE SEQUENCE IF NOT EXISTS public.aboutjetclass_id_seq;
CREATE SEQUENCE IF NOT EXISTS manutencao.logservico_sequencia_seq;
CREATE SEQUENCE IF NOT EXISTS manutencao.produtodistribuicao_licenca_id_seq;
CREATE SEQUENCE IF NOT EXISTS manutencao.integracaoglobuscadastropf_id_seq;
CREATE SEQUENCE IF NOT EXISTS arquivo.exportacaoarquivo_id_seq;
CREATE SEQUENCE IF NOT EXISTS arquivo.exportacaoarquivo_arquivobinario_id_seq;
CREATE SEQUENCE IF NOT EXISTS arquivo.preexportacaoarquivo_composicao_id_seq;
CREATE SEQUENCE IF NOT EXISTS arquivo.preexportacaoarquivo_composicao_arquivo_id_seq;

-- ======================================================================
-- Configuração e serviços
-- ======================================================================

CREATE TABLE IF NOT EXISTS public.aboutjetclass
(
    id integer NOT NULL DEFAULT nextval('public.aboutjetclass_id_seq'),
    versaosistema varchar(20),
    releasesistema varchar(20),
    subreleasesistema varchar(20),
    basehomologacao integer NOT NULL,
    urlwsimpressao varchar(255),
    lcpmanager_url varchar(255),
    lcpmanager_integrationkey varchar(255),
    urlwspraxiointegra varchar(255),
    tokenpraxiointegra text,
    idclientepraxiointegra integer,
    intervaloverificaquerypendente integer NOT NULL,
    dtconsultapraxiointegralicenca timestamp,
    CONSTRAINT pk_aboutjetclass PRIMARY KEY (id)
);


CREATE TABLE IF NOT EXISTS manutencao.gerenciamentoservico
(
    codigoservico integer NOT NULL,
    versao varchar(30),
    sistemaoperacional varchar(100),
    dtultimaexecucao timestamp,
    CONSTRAINT pk_gerenciamentoservico PRIMARY KEY (codigoservico)
);


CREATE TABLE IF NOT EXISTS manutencao.logservico
(
    sequencia bigint NOT NULL DEFAULT nextval('manutencao.logservico_sequencia_seq'),
    codigoservico integer NOT NULL,
    datahora timestamp NOT NULL,
    tipolog integer NOT NULL,
    rotina text,
    mensagem text,
    contexto text,
    tipodocumento integer,
    grupo integer,
    empresa integer,
    filial integer,
    unidade integer,
    diferenciadornumero integer,
    serie integer,
    numerosequencia bigint,
    cnpjcpfcodigoemissor varchar(20),
    dtemissao timestamp,
    chaveacesso text,
    computador text,
    seq_gerardocumentoautomatico bigint,
    CONSTRAINT pk_logservico PRIMARY KEY (sequencia)
);


-- ======================================================================
-- Licenças do TelnetoIntegra
-- ======================================================================

CREATE TABLE IF NOT EXISTS manutencao.produtodistribuicao
(
    id bigint NOT NULL,
    nome varchar(100) NOT NULL,
    tipolicenca integer NOT NULL,
    ativo integer NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_produtodistribuicao PRIMARY KEY (id)
);


CREATE TABLE IF NOT EXISTS manutencao.produtodistribuicao_licenca
(
    id bigint NOT NULL DEFAULT nextval('manutencao.produtodistribuicao_licenca_id_seq'),
    idproddist bigint NOT NULL,
    grupo integer,
    empresa integer,
    filial integer,
    situacao integer NOT NULL,
    token text,
    validade timestamp,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_produtodistribuicao_licenca PRIMARY KEY (id),
    CONSTRAINT fk_produtodistribuicao_licenca_produto FOREIGN KEY (idproddist) REFERENCES manutencao.produtodistribuicao (id)
);


-- ======================================================================
-- Filiais e cadastro de pessoas
-- ======================================================================

CREATE TABLE IF NOT EXISTS public.filial
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    codigo integer NOT NULL,
    digitocnpj integer,
    apelido varchar(20),
    ativoinativo integer,
    cep integer,
    pais varchar(3),
    uf varchar(3),
    cidade varchar(60),
    endereco varchar(50),
    numero integer,
    complemento varchar(20),
    dtinc timestamp,
    dtalt timestamp,
    inscricaoestadual varchar(15),
    bairro varchar(60),
    cnpj varchar(20),
    contato varchar(30),
    matriz integer NOT NULL,
    inscricaomunicipal varchar(15),
    numerorntrc varchar(14),
    dtinativo timestamp,
    CONSTRAINT pk_filial PRIMARY KEY (grupo, empresa, codigo)
);


CREATE TABLE IF NOT EXISTS public.cadastro
(
    codigo varchar(20) NOT NULL,
    dtinc timestamp,
    dtalt timestamp,
    pais varchar(3),
    inscricaoestadual varchar(15),
    cep integer,
    fone varchar(20),
    fax varchar(20),
    celular varchar(20),
    uf varchar(3),
    cidade varchar(65),
    bairro varchar(60),
    nomefantasia varchar(40),
    endereco varchar(60),
    numero integer,
    complemento varchar(60),
    email varchar(80),
    homepage varchar(80),
    tipo integer,
    classificacaoiso integer,
    qualificacaoiso integer,
    dtvalidadequalificacaoiso timestamp,
    classificacaoicms integer,
    inscricaoinss varchar(14),
    quantidadedependentes integer,
    razaosocial varchar(60),
    numerocadastrocontribuinteestrangeiro varchar(20),
    pontoreferencia text,
    segmento integer,
    identidade varchar(14),
    orgaoexpedicaoidentidade varchar(20),
    paisexpedicaoidentidade varchar(3),
    ufexpedicaoidentidade varchar(3),
    cidadeexpedicaoidentidade varchar(65),
    nomepai varchar(60),
    nomemae varchar(60),
    bancodeposito integer,
    agenciadeposito varchar(7),
    contadeposito varchar(15),
    dtnascimento timestamp,
    dtexpedicaoidentidade timestamp,
    optantesimples integer NOT NULL,
    paisnaturalidade varchar(3),
    ufnaturalidade varchar(3),
    cidadenaturalidade varchar(65),
    nomeconjuge varchar(60),
    estadocivil integer,
    pele varchar(20),
    barba varchar(20),
    cabelos varchar(20),
    olhos varchar(20),
    altura numeric,
    peso numeric,
    sinaisfisicos text,
    sexo integer,
    numeropermisso varchar(20),
    dtvalidadenumeropermisso timestamp,
    inscricaomunicipal varchar(15),
    dtnascimentoconjuge timestamp,
    favorecidodeposito varchar(60),
    observacao text,
    exibirbrowsecadastro integer NOT NULL,
    cnpjcpfcodigoholding varchar(20),
    classificacaoicmsanterior integer,
    exportaacima50porcento integer NOT NULL,
    classificacao integer NOT NULL,
    inscricaosuframa varchar(9),
    numerorntrc varchar(14),
    latitude numeric,
    longitude numeric,
    numeroimei varchar(20),
    dddfone varchar(4),
    dddfax varchar(4),
    dddcelular varchar(4),
    fonesemddd varchar(20),
    faxsemddd varchar(20),
    celularsemddd varchar(20),
    emailintegracaodocumentoeletronico varchar(255),
    codigointegracao varchar(20),
    tipocontabancaria integer NOT NULL,
    codigosistemaexterno varchar(7),
    tacequiparado integer,
    cnpjcpfcodigofavorecido varchar(20),
    poligonoalvo text,
    indicadornaturezaretencao integer,
    indicadorinscricaoestadual integer,
    CONSTRAINT pk_cadastro PRIMARY KEY (codigo)
);


CREATE TABLE IF NOT EXISTS public.cadastro_continua
(
    cnpjcpfcodigo varchar(20) NOT NULL,
    dtinc timestamp,
    dtalt timestamp,
    carteirahabilitacao varchar(11),
    paiscarteirahabilitacao varchar(3),
    ufcarteirahabilitacao varchar(3),
    cidadecarteirahabilitacao varchar(65),
    categoriacarteirahabilitacao varchar(4),
    numeroregistrocarteirahabilitacao varchar(15),
    fonesreferenciascontatos text,
    dtemissaoprimeiracarteirahabilitacao timestamp,
    dtvencimentocarteirahabilitacao timestamp,
    dtemissaocarteirahabilitacao timestamp,
    numerocelularmotoristaempresa bigint,
    tiposanguineo varchar(2),
    numeropis varchar(11),
    numerotituloeleitor varchar(12),
    zonatituloeleitor varchar(3),
    secaotituloeleitor varchar(4),
    nascionalidade integer,
    dtingressopais timestamp,
    raca integer,
    grauinstrucao integer,
    somarrecibos integer NOT NULL,
    valorremuneracaooutrasempresa numeric,
    percfixooutrasempresas numeric,
    deficienterais integer NOT NULL,
    numerocarteiratrabalho varchar(8),
    seriecarteiratrabalho varchar(5),
    dtemissaocarteiratrabalho timestamp,
    orgaoemissorcarteiratrabalho varchar(20),
    paiscarteiratrabalho varchar(3),
    ufcarteiratrabalho varchar(3),
    digital text,
    numeroidentidadeunico varchar(14),
    orgaoemissonumeroidentidadeunico varchar(20),
    dtexpedicaonumeroidentidadeunico timestamp,
    numeroregistronacionalestrangeiro varchar(14),
    orgaoemissorregistronacionalestrangeiro varchar(20),
    dtexpedicaoregistronacionalestrangeiro timestamp,
    orgaoemissorcnh varchar(20),
    tipologradouro integer,
    residenciapropria integer,
    utilizourecursofgtsaquisicaocasapropria integer,
    dtnaturalizacaoestrangeiro timestamp,
    estrangeirocasadocombrasileiro integer,
    estrangeirofilhobrasil integer,
    reabilitado integer,
    aposentado integer,
    numerorenachcarteirahabilitacao varchar(11),
    codigosegurancacarteirahabilitacao varchar(11),
    creditopresumidoicms integer,
    CONSTRAINT pk_cadastro_continua PRIMARY KEY (cnpjcpfcodigo)
);


CREATE TABLE IF NOT EXISTS public.cadastro_vinculo
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    cnpjcpfcodigo varchar(20) NOT NULL,
    vinculo integer NOT NULL,
    ativoinativo integer,
    dtinc timestamp,
    dtalt timestamp,
    incluidomanualmente integer,
    observacao text,
    funcionario integer NOT NULL,
    trabalhaoficina integer NOT NULL,
    filialalocado integer,
    unidadealocado integer,
    dtinativo timestamp,
    motivoinativacao text,
    numerocartaoabastecimento text,
    usuariomark integer,
    indcprb integer,
    centrocusto integer,
    enviarocorenaposemissaocte integer NOT NULL,
    enviarocorenaposemissaonfse integer NOT NULL,
    enviarocorenaposemissaomanifesto integer NOT NULL,
    tipocontatocte integer,
    tipocontatomanifesto integer,
    tipocontatonfse integer,
    ediexportacao bigint,
    usuariomarkcotacaoeletronica integer,
    enviarocorrenciaintegracao integer NOT NULL,
    idcadastrointegracao bigint,
    enviarocorrenciaintegracaoquando integer NOT NULL,
    escolaridade integer NOT NULL,
    CONSTRAINT pk_cadastro_vinculo PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, vinculo)
);


CREATE TABLE IF NOT EXISTS public.cadastro_vinculo_funcionarioparametro
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    cnpjcpfcodigo varchar(20) NOT NULL,
    vinculo integer NOT NULL,
    dtinc timestamp,
    dtalt timestamp,
    horastrabalhomes integer,
    valorhora numeric,
    perccomissao numeric,
    codigocracha varchar(20),
    digital text,
    dtadmissao timestamp,
    dtdemissao timestamp,
    tipocontrato integer,
    codigoexternofolha varchar(20),
    CONSTRAINT pk_cadastro_vinculo_funcionarioparametro PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, vinculo)
);


CREATE TABLE IF NOT EXISTS manutencao.integracaoglobuscadastropf
(
    id bigint NOT NULL DEFAULT nextval('manutencao.integracaoglobuscadastropf_id_seq'),
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    cnpjcpfcodigo varchar(20) NOT NULL,
    situacao integer NOT NULL,
    mensagemerro text,
    codigoexterno text,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_integracaoglobuscadastropf PRIMARY KEY (id)
);


-- ======================================================================
-- Arquivos de exportação
-- ======================================================================

CREATE TABLE IF NOT EXISTS arquivo.exportacaoarquivo
(
    id bigint NOT NULL DEFAULT nextval('arquivo.exportacaoarquivo_id_seq'),
    dtinc timestamp,
    dtalt timestamp,
    usuarioinclusao integer,
    dtenvio timestamp,
    tipodocumento integer,
    grupo integer,
    empresa integer,
    filial integer,
    unidade integer,
    serie integer,
    diferenciadornumero integer,
    numerosequencia bigint,
    numerosequenciaitem integer,
    cnpjcpfcodigo varchar(20),
    chaveacesso text,
    tipoenvio integer,
    descricao text,
    emaildestinatario text,
    emailretorno varchar(80),
    emailassunto text,
    emailconteudo text,
    emailtipo integer,
    emailcopiaoculta text,
    emailcopia text,
    diretorioexportacao text,
    ftpservidor text,
    ftpcaminhopasta text,
    ftpporta text,
    ftptipoconexao integer,
    ftpusuario text,
    ftpsenha text,
    envioarquivook integer,
    emailidmensagem text,
    emailretornoenvio text,
    wsurlenvio text,
    wsusuario text,
    wssenha text,
    wsidarquivobinariocertificado bigint,
    wssenhacertificado text,
    wscodigoidentificadorcertificado text,
    wsmetodoenvio integer,
    wstipoconteudo integer,
    wstipoconteudoretorno integer,
    wsresourseenvio text,
    idarquivobinarioretorno bigint,
    bloqueado integer NOT NULL,
    emailfinalidadeenvio integer NOT NULL,
    identificadordocumento text,
    dtemissao timestamp,
    idexportacaoarquivoregistropai bigint,
    idcadastrointegracao bigint,
    tipoinclusao integer NOT NULL DEFAULT 2,
    situacao integer DEFAULT 1,
    numerotentativaenvio integer DEFAULT 0,
    obrigatorioanexoemail integer NOT NULL DEFAULT 1,
    emailenviaurlanexo integer NOT NULL DEFAULT 2,
    wstipoclient integer NOT NULL DEFAULT 2,
    wstipoautenticacao integer NOT NULL DEFAULT 1,
    registropai integer NOT NULL DEFAULT 2,
    ftphabilitarssl integer DEFAULT 2,
    ftpmodocriptografia integer DEFAULT 1,
    CONSTRAINT pk_exportacaoarquivo PRIMARY KEY (id)
);


CREATE TABLE IF NOT EXISTS arquivo.exportacaoarquivo_arquivobinario
(
    id bigint NOT NULL DEFAULT nextval('arquivo.exportacaoarquivo_arquivobinario_id_seq'),
    situacao integer NOT NULL,
    idexportacaoarquivo bigint NOT NULL,
    idarquivobinario bigint,
    tipoarmazenamento integer NOT NULL,
    tipoarquivo integer NOT NULL,
    nomearquivo varchar(254),
    conteudoarquivo bytea,
    extensao varchar(20),
    tamanho integer,
    dtenvio timestamp,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_exportacaoarquivo_arquivobinario PRIMARY KEY (id)
);


CREATE TABLE IF NOT EXISTS arquivo.preexportacaoarquivo_composicao
(
    id bigint NOT NULL DEFAULT nextval('arquivo.preexportacaoarquivo_composicao_id_seq'),
    idpreexportacaoarquivo bigint NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    situacao integer NOT NULL,
    tipodocumentogerar integer NOT NULL,
    tipodocumento integer,
    grupo integer,
    empresa integer,
    filial integer,
    unidade integer,
    diferenciadornumero integer,
    serie integer,
    cnpjcpfcodigo varchar(20),
    dtemissao timestamp,
    numerosequencia integer,
    chaveacesso varchar(44),
    finalidadexml integer NOT NULL,
    dtgeracaodocumento timestamp,
    idarquivobinariopdf bigint,
    idarquivobinarioxml bigint,
    idrelatorio bigint,
    idrelatorio_upload bigint,
    parametro text,
    nomearquivopdf text,
    nomearquivoxml text,
    agruparpdf integer,
    observacao text,
    emissaoeletronica integer NOT NULL,
    nomearquivotext text,
    idarquivobinariotext bigint,
    tipoarmazenamento integer NOT NULL,
    CONSTRAINT pk_preexportacaoarquivo_composicao PRIMARY KEY (id)
);


CREATE TABLE IF NOT EXISTS arquivo.preexportacaoarquivo_composicao_arquivo
(
    id bigint NOT NULL DEFAULT nextval('arquivo.preexportacaoarquivo_composicao_arquivo_id_seq'),
    idpreexportacaoarquivocomp bigint NOT NULL,
    nomearquivo varchar(254) NOT NULL,
    conteudoarquivo bytea,
    extensao varchar(20) NOT NULL,
    tamanho integer NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_preexportacaoarquivo_composicao_arquivo PRIMARY KEY (id)
);


-- ======================================================================
-- Sessões de usuário do Latromi LCP Manager (fnc_usuario_processar_login / _sessao)
-- ======================================================================
-- Uma linha por sessão (idsessao = sessionid do Latromi).
--   dtfim nulo = sessão aberta.
--   encerradaautomaticamente: 1 = fechada por fnc_usuario_processar_sessao (o Latromi não informou o fim),
--                             2 = fim informado pelo Latromi (ou sessão ainda aberta).
CREATE TABLE IF NOT EXISTS manutencao.usuario_login
(
    idsessao varchar(100) NOT NULL,
    usuario varchar(100) NOT NULL,
    aplicativo integer NOT NULL,
    dtinicio timestamp NOT NULL,
    dtfim timestamp,
    encerradaautomaticamente integer NOT NULL DEFAULT 2,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_usuario_login PRIMARY KEY (idsessao)
);
CREATE INDEX IF NOT EXISTS ix_usuario_login_usuario ON manutencao.usuario_login (usuario, dtinicio);
