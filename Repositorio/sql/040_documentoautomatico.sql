-- Emissão automática de documentos: a programação de embarque gerada a partir de uma coleta (com o rotograma, a
-- roteirização das entregas e a cerca eletrônica) e o rateio de recibos (ProcessamentoDocumentoEletronico).
-- Tabelas de classes de Repositorio.Entidades/src/Repositorios seguem as convenções de 010_tabelas.sql.
-- programacaoembarque, rotograma, rotograma_entrega e rotograma_parametro não têm classe: só as funções as usam.
-- Números provisórios (negativos) dos documentos gerados pelo rateio: public.documento_numeroprovisorio_seq;
-- ProcessamentoDocumentoEletronico.trocarNumero* os troca pelo número seguinte da série.
CREATE SEQUENCE IF NOT EXISTS public.documento_numeroprovisorio_seq;

-- ======================================================================
-- Tabelas de classes
-- ======================================================================

CREATE TABLE IF NOT EXISTS manutencao.gerardocumentoautomatico
(
    sequencia bigint NOT NULL,
    origem integer NOT NULL,
    tipodocumento integer,
    grupo integer,
    empresa integer,
    filial integer,
    unidade integer,
    diferenciadornumero integer,
    serie integer,
    numero integer,
    chaveacesso text,
    gerarconhecimento integer NOT NULL,
    gerarnotafiscalservico integer NOT NULL,
    gerarcrt integer NOT NULL,
    gerarredespachorecebido integer NOT NULL,
    gerarrecibo integer NOT NULL,
    gerarmanifesto integer NOT NULL,
    gerarpef integer NOT NULL,
    gerarmdfe integer NOT NULL,
    gerargerenciamentorisco integer NOT NULL,
    gerarredespacho integer NOT NULL,
    usuariocodigoemissor integer NOT NULL,
    dtinc timestamp NOT NULL,
    agrupador integer NOT NULL,
    gerarprogramacaoembarque integer NOT NULL,
    gerartransporte integer NOT NULL,
    gerarafretamento integer NOT NULL,
    ixlanor integer NOT NULL,
    gerardocumentoapartirxmlmdfe integer NOT NULL,
    gerarprogramacaoembarquevazio integer NOT NULL,
    gerarmic integer NOT NULL,
    CONSTRAINT pk_gerardocumentoautomatico PRIMARY KEY (sequencia)
);

CREATE TABLE IF NOT EXISTS manutencao.gerardocumentoautomatico_controleemissao
(
    sequencia bigint NOT NULL,
    tipodocumento integer NOT NULL,
    qtdtentativaemissao integer NOT NULL,
    CONSTRAINT pk_gerardocumentoautomatico_controleemissao PRIMARY KEY (sequencia, tipodocumento)
);

-- public.coleta: em 030_draretro.sql.

CREATE TABLE IF NOT EXISTS public.recibo
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadornumero integer NOT NULL,
    serie integer NOT NULL,
    numero integer NOT NULL,
    dtemissao timestamp,
    dtinc timestamp,
    dtalt timestamp,
    dtprevisaoentrega timestamp,
    dtcancelamento timestamp,
    dtexecucao timestamp,
    codigousuario integer,
    semaforo integer,
    veiculo varchar(7),
    cnpjcpfcodigoveiculo varchar(20),
    motorista varchar(20),
    pagadorfrete integer,
    remetente varchar(20),
    destinatario varchar(20),
    consignatario varchar(20),
    redespacho varchar(20),
    paiscoleta varchar(3),
    ufcoleta varchar(3),
    cidadecoleta varchar(65),
    paisentrega varchar(3),
    ufentrega varchar(3),
    cidadeentrega varchar(65),
    valortotalprestacao numeric,
    faturado integer,
    filialdestino integer,
    unidadedestino integer,
    numerocontroleformulario integer,
    carreta1 varchar(7),
    carreta2 varchar(7),
    carreta3 varchar(7),
    utilizartabela integer,
    tipoconfiguracaotabela integer,
    complementotipotabela varchar(20),
    modelotabela integer,
    filialtabela integer,
    unidadetabela integer,
    codigotabela integer,
    versaotabela integer,
    sequenciatabela integer,
    paisorigemtabela varchar(3),
    uforigemtabela varchar(3),
    cidadeorigemtabela varchar(65),
    regiaoorigemtabela varchar(3),
    paisdestinotabela varchar(3),
    ufdestinotabela varchar(3),
    cidadedestinotabela varchar(65),
    regiaodestinotabela varchar(3),
    condicaoespecialtabela varchar(3),
    tarifatabela integer,
    calcularpesoquantidade integer,
    quantidade numeric,
    pesobruto numeric,
    pesoimpureza numeric,
    peso numeric,
    pesocubado numeric,
    valortotalmercadoria numeric,
    valortaxadespacho numeric,
    valortaxaseccat numeric,
    valortaxaademe numeric,
    valortaxagris numeric,
    valortaxaseguro numeric,
    valortaxaentrega numeric,
    valortaxadescarga numeric,
    valortaxareembolso numeric,
    valortaxapedagio numeric,
    valortotaltaxas numeric,
    valorfretepeso numeric,
    tarifapercvalorfrete numeric,
    valorfretemercadoria numeric,
    valordesconto numeric,
    valorliquido numeric,
    segurorcfdc integer,
    percsegurorcfdc numeric,
    valorsegurorcfdc numeric,
    percsegurorctrc numeric,
    valorsegurorctrc numeric,
    valortotalseguro numeric,
    valormercadoriasegurocomplementar numeric,
    valorbasecalculoicms numeric,
    percaliquotaicms numeric,
    valoricms numeric,
    recibocomplementar integer,
    cargaexpressa integer,
    prazopadraoentrega integer,
    calcularadicionalentrega integer,
    reentrega integer,
    filialreciboorigem integer,
    unidadereciboorigem integer,
    diferenciadornumeroreciboorigem integer,
    seriereciboorigem integer,
    numeroreciboorigem integer,
    observacaopadrao text,
    observacaoicms text,
    observacaodigitada text,
    condicaopagamento integer,
    alterarparcelasmanualmente integer,
    lotacao integer,
    tipodocumento integer,
    valoradicionalcargaexpressa numeric,
    valorpedagiodestacado numeric,
    quantidadeentregas numeric,
    valoradicionaladvalorem numeric,
    filialnfse integer,
    unidadenfse integer,
    diferenciadornumeronfse integer,
    serienfse integer,
    numeronfse integer,
    perctaxaadministracao numeric,
    valortaxaadministracao numeric,
    pedagiocompoebasecalculo integer,
    alterarcontabilizacaomanualmente integer NOT NULL,
    digitaritensnotafiscal integer NOT NULL,
    utilizarpesobruto integer NOT NULL,
    faturaremissao integer NOT NULL,
    bancocedente integer,
    agenciacedente varchar(7),
    contacedente varchar(15),
    codigocedente varchar(17),
    modalidadecobranca varchar(3),
    filialcarteira integer,
    unidadecarteira integer,
    dtagendamentoentrega timestamp,
    usuariomarkmanifesto integer,
    quantidadereferenciacalculo numeric,
    parametroorigemtabela integer,
    filialorigemtabela integer,
    unidadeorigemtabela integer,
    parametrodestinotabela integer,
    filialdestinotabela integer,
    unidadedestinotabela integer,
    utilizartabelaafretamento integer NOT NULL,
    valorfretefreteiro numeric,
    valorpedagiofreteiro numeric,
    m3 numeric,
    icms integer NOT NULL,
    tipoprazoentrega integer,
    devolucao integer NOT NULL,
    tipofrete integer,
    cnpjcpfcodigopagadorfrete varchar(20),
    tipofreteinformadomanualmente integer NOT NULL,
    cortesia integer NOT NULL,
    alteradosegurosmanualmente integer NOT NULL,
    usuarioemissor integer,
    dtentrega timestamp,
    informarnaturezamercadoria integer NOT NULL,
    informarespeciemercadoria integer NOT NULL,
    tipo integer NOT NULL,
    observacaodigitadaobrigatorio integer NOT NULL,
    reduzidovendas integer,
    historicovendas integer,
    centrocustovendas integer,
    historicodescricaovendas text,
    reduzidoclientes integer,
    historicoclientes integer,
    historicodescricaoclientes text,
    quantidadeetiquetas integer,
    pagadorfreteemissao integer NOT NULL,
    refaturado integer NOT NULL,
    rota varchar(3),
    alterarcomissoesmanualmente integer NOT NULL,
    empresalocadoveiculo integer,
    filiallocadoveiculo integer,
    unidadelocadoveiculo integer,
    atividadeveiculo varchar(5),
    limitecreditobloqueado integer NOT NULL,
    servico integer,
    numeropasta varchar(20),
    bairroorigemtabela varchar(60),
    bairrodestinotabela varchar(60),
    bairrocoleta varchar(60),
    bairroentrega varchar(60),
    tiponotafiscalgerada integer NOT NULL,
    dtiniciodescarga timestamp,
    usuariomarkprotocolo integer,
    situacaotributariapis varchar(3),
    valorbasepis numeric,
    percaliquotapis numeric,
    valorpis numeric,
    situacaotributariacofins varchar(3),
    valorbasecofins numeric,
    percaliquotacofins numeric,
    valorcofins numeric,
    usuariomarkroteirocarregamento integer,
    empresaroteirocarregamentomarcado integer,
    filialroteirocarregamentomarcado integer,
    unidaderoteirocarregamentomarcado integer,
    diferenciadornumeroroteirocarregamentomarcado integer,
    numeroroteirocarregamentomarcado integer,
    contabilizarcreditodebitopis integer NOT NULL,
    contabilizarcreditodebitocofins integer NOT NULL,
    usuariomarknotafiscalservico integer,
    gerarnotafiscalservico integer,
    usuariomarketag integer,
    contabilizacaobackground integer NOT NULL,
    tipoinclusao integer NOT NULL,
    finalidade integer,
    responsavelseguro integer,
    origemveiculo integer,
    filialmanifestoorigemveiculo integer,
    unidademanifestoorigemveiculo integer,
    diferenciadornumeromanifestoorigemveiculo integer,
    seriemanifestoorigemveiculo integer,
    numeromanifestoorigemveiculo integer,
    filialmanifestoemissao integer,
    unidademanifestoemissao integer,
    diferenciadornumeromanifestoemissao integer,
    seriemanifestoemissao integer,
    numeromanifestoemissao integer,
    valorcontribuicaoprevidenciaria numeric,
    percaliquotacontribuicaoprevidenciaria numeric,
    valorbasecontribuicaoprevidenciaria numeric,
    pub_dtcancelamento timestamp,
    usuariomarkprogramacaoembarque integer,
    tiponegocio bigint,
    usuariomarkcoleta integer,
    tipocarga integer,
    tipofrota integer,
    complementar integer NOT NULL,
    valorbasecalculoiss numeric,
    percaliquotaiss numeric,
    valoriss numeric,
    numerodtadi varchar(20),
    estabelecimentoorigem integer,
    estabelecimentodestino integer,
    percbasecalculoicms numeric,
    alteradoimpostosmanualmente integer NOT NULL,
    naturezamercadoria varchar(40),
    especiemercadoria varchar(40),
    quantidadecalculofrete numeric,
    utilizarquantidadecalculofrete integer NOT NULL,
    remetenteinscricaoestadualdiferenciada integer NOT NULL,
    destinatarioinscricaoestadualdiferenciada integer NOT NULL,
    consignatarioinscricaoestadualdiferenciada integer NOT NULL,
    redespachoinscricaoestadualdiferenciada integer NOT NULL,
    freteredespacho integer,
    informadoredespacho integer NOT NULL,
    tipocargainformadomanualmente integer NOT NULL,
    tiponumerodtadi integer NOT NULL,
    tamanhocontainer integer NOT NULL,
    mercadoriadestinadaexportacao integer NOT NULL,
    mercadoriadestinadaexportacaoinformadomanualmente integer NOT NULL,
    pesoliquido numeric,
    ajustarvalorfrete integer NOT NULL,
    valortotalmercadoriacalculofrete numeric,
    utilizarvalormercadoriacalculofrete integer NOT NULL,
    comboio integer NOT NULL,
    containervazio integer NOT NULL,
    tipocontainer integer,
    containers varchar(100),
    quantidadepallets integer,
    valorfreteformulaa numeric,
    valorfreteformulab numeric,
    valorfreteformulac numeric,
    valorfreteformulad numeric,
    cnpjcpfcodigotomadorservico varchar(20),
    tomadorservico integer,
    valortotalmercadoriaefeitoseguro numeric,
    temperaturaminima numeric,
    temperaturamaxima numeric,
    latitudecoleta numeric,
    longitudecoleta numeric,
    latitudeentrega numeric,
    longitudeentrega numeric,
    valorbasecalculoaproveitamentocreditoicms numeric,
    percaliquotaaproveitamentocreditoicms numeric,
    valoraproveitamentocreditoicms numeric,
    opcaofiscalemitente integer,
    pesobalanca numeric,
    numeroagrupadordocumentoautomatico text,
    ixlanor integer NOT NULL,
    dtprevisaochegada timestamp,
    situacao integer,
    valorreceber numeric,
    taracontainers numeric,
    valorimpostodescontarvalorreceber numeric,
    pesomaterialcontrole numeric,
    utilizarvalormercadoriaefeitoseguro integer NOT NULL,
    dtarquivocomprovanteentrega timestamp,
    caracteristicaveiculo varchar(5),
    caracteristicaveiculoinformadomanualmente integer NOT NULL,
    numerolacre varchar(50),
    carga integer,
    utilizadonotafiscalclientexml integer,
    milkrun integer NOT NULL,
    valorcontainer numeric,
    cargarefrigerada integer NOT NULL,
    trajeto integer,
    origemtrajeto integer,
    calcularfrete integer,
    buscartabelafrete integer,
    buscartrajeto integer,
    cotacaocomposicao integer,
    coletacomposicao integer,
    valortotalproduto numeric,
    origemconsignatario integer,
    utilizartabelainformadomanualmente integer NOT NULL,
    marcaproduto text,
    buscarfilialunidadedestino integer,
    buscarrota integer,
    coletavalorfretecomposicao integer,
    utilizarnotafiscalmae integer,
    geradopor integer,
    usuariocancelamento integer,
    observacaocancelamento text,
    origemdadosseguro integer,
    quantidadeetiquetasidentificacaovolume integer,
    etiquetasimpressas integer NOT NULL,
    cnpjcpfcodigoseguradora varchar(20),
    numeroapoliceseguradora varchar(20),
    numeroaverbacaoseguradora varchar(40),
    CONSTRAINT pk_recibo PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

CREATE TABLE IF NOT EXISTS public.conhecimento
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadornumero integer NOT NULL,
    serie integer NOT NULL,
    numero integer NOT NULL,
    CONSTRAINT pk_conhecimento PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

CREATE TABLE IF NOT EXISTS public.notafiscalservico
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadornumero integer NOT NULL,
    serie integer NOT NULL,
    numero integer NOT NULL,
    CONSTRAINT pk_notafiscalservico PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);


-- ======================================================================
-- Programação de embarque e rotograma (sem classe)
-- ======================================================================

-- A programação de embarque gerada a partir de uma coleta (chave da coleta em *coleta).
CREATE TABLE IF NOT EXISTS public.programacaoembarque
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    diferenciadornumero integer NOT NULL,
    numero bigint NOT NULL,
    filialcoleta integer NOT NULL,
    unidadecoleta integer NOT NULL,
    diferenciadornumerocoleta integer NOT NULL,
    seriecoleta integer NOT NULL,
    numerocoleta integer NOT NULL,
    veiculo varchar(7),
    motorista varchar(20),
    remetente varchar(20),
    destinatario varchar(20),
    quantidade numeric,
    peso numeric,
    dtprevisaoembarque timestamp,
    veiculorotograma varchar(7),
    sequenciarotograma integer,
    seq_gerardocumentoautomatico bigint,
    usuarioinclusao integer,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_programacaoembarque PRIMARY KEY (grupo, empresa, diferenciadornumero, numero)
);

-- Por empresa: se as programações de embarque calculam rotograma, se roteirizam as entregas, e os endereços
-- dos serviços de otimização de entregas e de cerca eletrônica.
CREATE TABLE IF NOT EXISTS public.rotograma_parametro
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    calcularrotograma integer NOT NULL DEFAULT 0,
    roteirizarrotograma integer NOT NULL DEFAULT 0,
    urlotimizacaoentregas varchar(255),
    urlcercaeletronica varchar(255),
    CONSTRAINT pk_rotograma_parametro PRIMARY KEY (grupo, empresa)
);

-- situacao: 1 calculado, 2 entregas roteirizadas, 3 cerca eletrônica registrada.
CREATE TABLE IF NOT EXISTS public.rotograma
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    veiculo varchar(7) NOT NULL,
    sequencia integer NOT NULL,
    diferenciadorprogramacaoembarque integer,
    numeroprogramacaoembarque bigint,
    situacao integer NOT NULL,
    distanciatotal numeric,
    codigocercaeletronica varchar(60),
    retornocercaeletronica text,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_rotograma PRIMARY KEY (grupo, empresa, veiculo, sequencia)
);

-- Os pontos do rotograma (tipo 1 coleta, 2 entrega); ordem: a posição dada pela roteirização.
CREATE TABLE IF NOT EXISTS public.rotograma_entrega
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    veiculo varchar(7) NOT NULL,
    sequencia integer NOT NULL,
    item integer NOT NULL,
    tipo integer NOT NULL,
    descricao varchar(100),
    latitude numeric NOT NULL,
    longitude numeric NOT NULL,
    ordem integer,
    CONSTRAINT pk_rotograma_entrega PRIMARY KEY (grupo, empresa, veiculo, sequencia, item),
    CONSTRAINT fk_rotograma_entrega_rotograma FOREIGN KEY (grupo, empresa, veiculo, sequencia)
        REFERENCES public.rotograma (grupo, empresa, veiculo, sequencia) ON DELETE CASCADE
);


-- ======================================================================
-- Funções
-- ======================================================================

-- Gera a programação de embarque da coleta de um registro de gerardocumentoautomatico (chave da coleta nas colunas
-- grupo..numero do registro). Cada chamada conta uma tentativa em gerardocumentoautomatico_controleemissao (tipo 200).
-- Erros: registro ou coleta inexistente, coleta cancelada, coleta que já tem programação (devolve a chave dela).
-- Se a empresa calcula rotograma (rotograma_parametro) e a coleta tem veículo, cria o rotograma com os pontos de
-- coleta e entrega e devolve em camposadicionais o pedido de cálculo (o serviço marca o registro depois); senão
-- marca o registro como processado (gerarprogramacaoembarque = 2) e remove o controle de emissão.
CREATE OR REPLACE FUNCTION public.fnc_gerardocumentoautomatico_processar_programacaoembarque(p_usuario integer, p_sequencia bigint)
RETURNS TABLE (erro boolean, mensagem text, grupo integer, empresa integer, diferenciadorprogramacaoembarque integer,
               numeroprogramacaoembarque bigint, camposadicionais text)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_reg manutencao.gerardocumentoautomatico%ROWTYPE;
    v_col public.coleta%ROWTYPE;
    v_par public.rotograma_parametro%ROWTYPE;
    v_chavecoleta text;
    v_dif integer;
    v_numero bigint;
    v_veiculo varchar(7);
    v_seqrot integer;
    v_campos text;
BEGIN
    SELECT * INTO v_reg FROM manutencao.gerardocumentoautomatico g WHERE g.sequencia = p_sequencia;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, format('Registro %s de gerardocumentoautomatico não encontrado.', p_sequencia),
                            NULL::integer, NULL::integer, NULL::integer, NULL::bigint, NULL::text;
        RETURN;
    END IF;

    INSERT INTO manutencao.gerardocumentoautomatico_controleemissao AS c (sequencia, tipodocumento, qtdtentativaemissao)
    VALUES (p_sequencia, 200, 1)
    ON CONFLICT (sequencia, tipodocumento) DO UPDATE SET qtdtentativaemissao = c.qtdtentativaemissao + 1;

    v_chavecoleta := concat_ws('/', v_reg.grupo, v_reg.empresa, v_reg.filial, v_reg.unidade, v_reg.diferenciadornumero, v_reg.serie, v_reg.numero);
    SELECT * INTO v_col FROM public.coleta c
     WHERE c.grupo = v_reg.grupo AND c.empresa = v_reg.empresa AND c.filial = v_reg.filial AND c.unidade = v_reg.unidade
       AND c.diferenciadornumero = v_reg.diferenciadornumero AND c.serie = v_reg.serie AND c.numero = v_reg.numero;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, format('Coleta %s não encontrada.', v_chavecoleta),
                            NULL::integer, NULL::integer, NULL::integer, NULL::bigint, NULL::text;
        RETURN;
    END IF;
    IF v_col.dtcancelamento IS NOT NULL THEN
        RETURN QUERY SELECT true, format('Coleta %s cancelada em %s.', v_chavecoleta, v_col.dtcancelamento),
                            NULL::integer, NULL::integer, NULL::integer, NULL::bigint, NULL::text;
        RETURN;
    END IF;

    SELECT p.diferenciadornumero, p.numero INTO v_dif, v_numero FROM public.programacaoembarque p
     WHERE p.grupo = v_col.grupo AND p.empresa = v_col.empresa AND p.filialcoleta = v_col.filial AND p.unidadecoleta = v_col.unidade
       AND p.diferenciadornumerocoleta = v_col.diferenciadornumero AND p.seriecoleta = v_col.serie AND p.numerocoleta = v_col.numero;
    IF FOUND THEN
        RETURN QUERY SELECT true, format('A coleta %s já possui a programação de embarque %s.', v_chavecoleta, v_numero),
                            v_col.grupo, v_col.empresa, v_dif, v_numero, NULL::text;
        RETURN;
    END IF;

    v_dif := v_col.diferenciadornumero;
    SELECT COALESCE(MAX(p.numero), 0) + 1 INTO v_numero FROM public.programacaoembarque p
     WHERE p.grupo = v_col.grupo AND p.empresa = v_col.empresa AND p.diferenciadornumero = v_dif;
    INSERT INTO public.programacaoembarque (grupo, empresa, diferenciadornumero, numero, filialcoleta, unidadecoleta,
           diferenciadornumerocoleta, seriecoleta, numerocoleta, veiculo, motorista, remetente, destinatario, quantidade, peso,
           dtprevisaoembarque, seq_gerardocumentoautomatico, usuarioinclusao, dtinc)
    VALUES (v_col.grupo, v_col.empresa, v_dif, v_numero, v_col.filial, v_col.unidade, v_col.diferenciadornumero, v_col.serie,
            v_col.numero, v_col.veiculo, v_col.motorista, v_col.remetente, v_col.destinatario, v_col.quantidade, v_col.peso,
            v_col.dtcoletar, p_sequencia, p_usuario, now());

    v_veiculo := NULLIF(trim(v_col.veiculo), '');
    SELECT * INTO v_par FROM public.rotograma_parametro r WHERE r.grupo = v_col.grupo AND r.empresa = v_col.empresa;
    IF FOUND AND v_par.calcularrotograma = 1 AND v_veiculo IS NOT NULL THEN
        SELECT COALESCE(MAX(r.sequencia), 0) + 1 INTO v_seqrot FROM public.rotograma r
         WHERE r.grupo = v_col.grupo AND r.empresa = v_col.empresa AND r.veiculo = v_veiculo;
        INSERT INTO public.rotograma (grupo, empresa, veiculo, sequencia, diferenciadorprogramacaoembarque, numeroprogramacaoembarque, situacao, dtinc)
        VALUES (v_col.grupo, v_col.empresa, v_veiculo, v_seqrot, v_dif, v_numero, 1, now());
        INSERT INTO public.rotograma_entrega (grupo, empresa, veiculo, sequencia, item, tipo, descricao, latitude, longitude)
        SELECT v_col.grupo, v_col.empresa, v_veiculo, v_seqrot, row_number() OVER (ORDER BY x.tipo), x.tipo, x.descricao, x.latitude, x.longitude
          FROM (VALUES (1, 'Coleta: ' || COALESCE(v_col.remetente, ''), v_col.latitudeorigem, v_col.longitudeorigem),
                       (2, 'Entrega: ' || COALESCE(v_col.destinatario, ''), v_col.latitudedestino, v_col.longitudedestino)) AS x (tipo, descricao, latitude, longitude)
         WHERE x.latitude IS NOT NULL AND x.longitude IS NOT NULL;
        UPDATE public.programacaoembarque p SET veiculorotograma = v_veiculo, sequenciarotograma = v_seqrot
         WHERE p.grupo = v_col.grupo AND p.empresa = v_col.empresa AND p.diferenciadornumero = v_dif AND p.numero = v_numero;
        v_campos := json_build_object('calcularrotograma', true, 'roteirizarrotograma', v_par.roteirizarrotograma = 1,
                                      'gruporotograma', v_col.grupo, 'empresarotograma', v_col.empresa,
                                      'veiculorotograma', v_veiculo, 'sequenciarotograma', v_seqrot)::text;
    ELSE
        UPDATE manutencao.gerardocumentoautomatico g SET gerarprogramacaoembarque = 2 WHERE g.sequencia = p_sequencia;
        DELETE FROM manutencao.gerardocumentoautomatico_controleemissao c WHERE c.sequencia = p_sequencia AND c.tipodocumento = 200;
        v_campos := json_build_object('calcularrotograma', false)::text;
    END IF;

    RETURN QUERY SELECT false, format('Programação de embarque %s gerada a partir da coleta %s.', v_numero, v_chavecoleta),
                        v_col.grupo, v_col.empresa, v_dif, v_numero, v_campos;
END;
$$;


-- Otimização das entregas do rotograma (grupo, empresa, veículo em p_rntrc, sequência); só a ação 1 (rotograma).
-- 'E': o endereço do serviço (rotograma_parametro.urlotimizacaoentregas) e em documentos o JSON das entregas a ordenar.
-- 'I': grava o retorno do serviço (p_parametros: {"entregas":[{"id":item,"ordem":n}],"distanciatotal":km}).
CREATE OR REPLACE FUNCTION public.fnc_rotograma_processar_otimizacaoentregas(p_tipoenvio varchar, p_tipoacao integer, p_grupo integer,
    p_empresa integer, p_rntrc varchar, p_sequencia integer, p_parametros text, p_mobile boolean)
RETURNS TABLE (erro boolean, mensagem text, enderecows text, documentos text, camposadicionais text)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_url text;
    v_documentos text;
    v_retorno json;
    v_qtd integer;
BEGIN
    IF p_tipoacao IS DISTINCT FROM 1 THEN
        RETURN QUERY SELECT true, format('Tipo de ação %s não suportado.', p_tipoacao), NULL::text, NULL::text, NULL::text;
        RETURN;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM public.rotograma r WHERE r.grupo = p_grupo AND r.empresa = p_empresa AND r.veiculo = p_rntrc AND r.sequencia = p_sequencia) THEN
        RETURN QUERY SELECT true, format('Rotograma %s/%s/%s/%s não encontrado.', p_grupo, p_empresa, p_rntrc, p_sequencia), NULL::text, NULL::text, NULL::text;
        RETURN;
    END IF;

    IF p_tipoenvio = 'E' THEN
        SELECT NULLIF(trim(r.urlotimizacaoentregas), '') INTO v_url FROM public.rotograma_parametro r WHERE r.grupo = p_grupo AND r.empresa = p_empresa;
        IF v_url IS NULL THEN
            RETURN QUERY SELECT true, 'Endereço do serviço de otimização de entregas não configurado.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END IF;
        SELECT json_build_object('rotograma', json_build_object('grupo', p_grupo, 'empresa', p_empresa, 'veiculo', p_rntrc, 'sequencia', p_sequencia),
                                 'mobile', COALESCE(p_mobile, false),
                                 'entregas', json_agg(json_build_object('id', e.item, 'tipo', e.tipo, 'descricao', e.descricao,
                                                                        'latitude', e.latitude, 'longitude', e.longitude) ORDER BY e.item))::text,
               count(*)
          INTO v_documentos, v_qtd
          FROM public.rotograma_entrega e
         WHERE e.grupo = p_grupo AND e.empresa = p_empresa AND e.veiculo = p_rntrc AND e.sequencia = p_sequencia;
        IF v_qtd = 0 THEN
            RETURN QUERY SELECT true, 'Rotograma sem pontos de coleta ou entrega para roteirizar.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END IF;
        RETURN QUERY SELECT false, format('%s pontos a roteirizar.', v_qtd), v_url, v_documentos, NULL::text;
    ELSIF p_tipoenvio = 'I' THEN
        BEGIN
            v_retorno := p_parametros::json;
        EXCEPTION WHEN others THEN
            RETURN QUERY SELECT true, 'Retorno do serviço de otimização de entregas não é um JSON válido.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END;
        UPDATE public.rotograma_entrega e SET ordem = (x->>'ordem')::integer
          FROM json_array_elements(COALESCE(v_retorno->'entregas', '[]'::json)) x
         WHERE e.grupo = p_grupo AND e.empresa = p_empresa AND e.veiculo = p_rntrc AND e.sequencia = p_sequencia AND e.item = (x->>'id')::integer;
        GET DIAGNOSTICS v_qtd = ROW_COUNT;
        IF v_qtd = 0 THEN
            RETURN QUERY SELECT true, 'O retorno do serviço de otimização não trouxe a ordem das entregas.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END IF;
        UPDATE public.rotograma r SET situacao = 2, distanciatotal = (v_retorno->>'distanciatotal')::numeric, dtalt = now()
         WHERE r.grupo = p_grupo AND r.empresa = p_empresa AND r.veiculo = p_rntrc AND r.sequencia = p_sequencia;
        RETURN QUERY SELECT false, format('%s entregas ordenadas.', v_qtd), NULL::text, NULL::text, NULL::text;
    ELSE
        RETURN QUERY SELECT true, format('Tipo de envio %s inválido.', p_tipoenvio), NULL::text, NULL::text, NULL::text;
    END IF;
END;
$$;


-- Cerca eletrônica do rotograma (grupo, empresa, veículo em p_rntrc, sequência); só a ação 1 (rotograma).
-- 'E': o endereço do serviço (rotograma_parametro.urlcercaeletronica) e em percursotrajeto o JSON do percurso, com os
-- pontos na ordem da roteirização (ou na dos itens). 'I': grava a cerca registrada (p_parametros: {"id":...}).
CREATE OR REPLACE FUNCTION public.fnc_rotograma_processar_jsoncercaeletronica(p_tipoenvio varchar, p_tipoacao integer, p_grupo integer,
    p_empresa integer, p_cnae varchar, p_imodeloveiculo integer, p_rntrc varchar, p_sequencia integer, p_parametros text)
RETURNS TABLE (erro boolean, mensagem text, percursotrajeto text, camposadicionais text, enderecows text)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_url text;
    v_percurso text;
    v_retorno json;
    v_qtd integer;
BEGIN
    IF p_tipoacao IS DISTINCT FROM 1 THEN
        RETURN QUERY SELECT true, format('Tipo de ação %s não suportado.', p_tipoacao), NULL::text, NULL::text, NULL::text;
        RETURN;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM public.rotograma r WHERE r.grupo = p_grupo AND r.empresa = p_empresa AND r.veiculo = p_rntrc AND r.sequencia = p_sequencia) THEN
        RETURN QUERY SELECT true, format('Rotograma %s/%s/%s/%s não encontrado.', p_grupo, p_empresa, p_rntrc, p_sequencia), NULL::text, NULL::text, NULL::text;
        RETURN;
    END IF;

    IF p_tipoenvio = 'E' THEN
        SELECT NULLIF(trim(r.urlcercaeletronica), '') INTO v_url FROM public.rotograma_parametro r WHERE r.grupo = p_grupo AND r.empresa = p_empresa;
        IF v_url IS NULL THEN
            RETURN QUERY SELECT true, 'Endereço do serviço de cerca eletrônica não configurado.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END IF;
        SELECT json_build_object('veiculo', p_rntrc, 'cnae', p_cnae, 'modeloveiculo', p_imodeloveiculo,
                                 'rotograma', json_build_object('grupo', p_grupo, 'empresa', p_empresa, 'sequencia', p_sequencia),
                                 'pontos', json_agg(json_build_object('latitude', e.latitude, 'longitude', e.longitude, 'descricao', e.descricao)
                                                    ORDER BY COALESCE(e.ordem, e.item), e.item))::text,
               count(*)
          INTO v_percurso, v_qtd
          FROM public.rotograma_entrega e
         WHERE e.grupo = p_grupo AND e.empresa = p_empresa AND e.veiculo = p_rntrc AND e.sequencia = p_sequencia;
        IF v_qtd = 0 THEN
            RETURN QUERY SELECT true, 'Rotograma sem pontos para a cerca eletrônica.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END IF;
        RETURN QUERY SELECT false, format('Percurso com %s pontos.', v_qtd), v_percurso, NULL::text, v_url;
    ELSIF p_tipoenvio = 'I' THEN
        BEGIN
            v_retorno := p_parametros::json;
        EXCEPTION WHEN others THEN
            RETURN QUERY SELECT true, 'Retorno do serviço de cerca eletrônica não é um JSON válido.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END;
        IF NULLIF(v_retorno->>'id', '') IS NULL THEN
            RETURN QUERY SELECT true, 'O retorno do serviço de cerca eletrônica não trouxe o código da cerca.'::text, NULL::text, NULL::text, NULL::text;
            RETURN;
        END IF;
        UPDATE public.rotograma r SET situacao = 3, codigocercaeletronica = v_retorno->>'id', retornocercaeletronica = p_parametros, dtalt = now()
         WHERE r.grupo = p_grupo AND r.empresa = p_empresa AND r.veiculo = p_rntrc AND r.sequencia = p_sequencia;
        RETURN QUERY SELECT false, format('Cerca eletrônica %s registrada.', v_retorno->>'id'), NULL::text, NULL::text, NULL::text;
    ELSE
        RETURN QUERY SELECT true, format('Tipo de envio %s inválido.', p_tipoenvio), NULL::text, NULL::text, NULL::text;
    END IF;
END;
$$;


-- Rateio de um recibo (p_tipodocumento 8) pelas suas entregas (quantidadeentregas): o recibo fica com a primeira parte e
-- cada outra parte vira um recibo novo, de número provisório, com o recibo de origem; valores, peso e quantidade são
-- divididos em partes iguais (o resto fica no original). Cada parte gera o seu documento fiscal, de número provisório:
-- nota fiscal de serviço quando gerarnotafiscalservico = 1 (ligada ao recibo por *nfse; a parte do original mantém a
-- nota que o recibo já indica), CT-e quando o recibo é do tipo 6.
-- Devolve uma linha por documento gerado; erro com efetuarrollback quando o recibo não pode ser rateado, sem quando
-- não há o que ratear. tipolog: 2 aviso, 4 depuração.
CREATE OR REPLACE FUNCTION public.fnc_cte_automatico_ratear(p_tipodocumento integer, p_grupo integer, p_empresa integer, p_filial integer,
    p_unidade integer, p_diferenciadornumero integer, p_serie integer, p_numero integer, p_usuario integer)
RETURNS TABLE (erro boolean, efetuarrollback boolean, mensagem text, tipolog integer, tipodocumento integer, grupo integer, empresa integer,
               filial integer, unidade integer, diferenciadornumero integer, serie integer, numero integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_rec public.recibo%ROWTYPE;
    v_parte public.recibo%ROWTYPE;
    v_partes integer;
    v_doc integer;
    v_difdoc integer;
    v_seriedoc integer;
    i integer;
BEGIN
    IF p_tipodocumento IS DISTINCT FROM 8 THEN
        RETURN QUERY SELECT true, true, format('Documento do tipo %s não pode ser rateado.', p_tipodocumento), 2, p_tipodocumento,
                            p_grupo, p_empresa, p_filial, p_unidade, p_diferenciadornumero, p_serie, p_numero;
        RETURN;
    END IF;
    SELECT * INTO v_rec FROM public.recibo r
     WHERE r.grupo = p_grupo AND r.empresa = p_empresa AND r.filial = p_filial AND r.unidade = p_unidade
       AND r.diferenciadornumero = p_diferenciadornumero AND r.serie = p_serie AND r.numero = p_numero
       FOR UPDATE;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, true, 'Recibo não encontrado.'::text, 2, 8, p_grupo, p_empresa, p_filial, p_unidade, p_diferenciadornumero, p_serie, p_numero;
        RETURN;
    END IF;
    IF v_rec.dtcancelamento IS NOT NULL THEN
        RETURN QUERY SELECT true, true, 'Recibo cancelado não pode ser rateado.'::text, 2, 8, p_grupo, p_empresa, p_filial, p_unidade, p_diferenciadornumero, p_serie, p_numero;
        RETURN;
    END IF;
    v_partes := trunc(COALESCE(v_rec.quantidadeentregas, 1))::integer;
    IF v_partes < 2 THEN
        RETURN QUERY SELECT true, false, 'O recibo não possui entregas a ratear.'::text, 2, 8, p_grupo, p_empresa, p_filial, p_unidade, p_diferenciadornumero, p_serie, p_numero;
        RETURN;
    END IF;

    v_difdoc := COALESCE(v_rec.diferenciadornumeronfse, v_rec.diferenciadornumero);
    v_seriedoc := COALESCE(v_rec.serienfse, v_rec.serie);
    FOR i IN 1..v_partes LOOP
        v_parte := v_rec;
        v_parte.quantidadeentregas := 1;
        v_parte.valortotalprestacao := CASE WHEN i = 1 THEN v_rec.valortotalprestacao - (v_partes - 1) * round(v_rec.valortotalprestacao / v_partes, 2) ELSE round(v_rec.valortotalprestacao / v_partes, 2) END;
        v_parte.valorliquido := CASE WHEN i = 1 THEN v_rec.valorliquido - (v_partes - 1) * round(v_rec.valorliquido / v_partes, 2) ELSE round(v_rec.valorliquido / v_partes, 2) END;
        v_parte.valortotalmercadoria := CASE WHEN i = 1 THEN v_rec.valortotalmercadoria - (v_partes - 1) * round(v_rec.valortotalmercadoria / v_partes, 2) ELSE round(v_rec.valortotalmercadoria / v_partes, 2) END;
        v_parte.peso := CASE WHEN i = 1 THEN v_rec.peso - (v_partes - 1) * round(v_rec.peso / v_partes, 3) ELSE round(v_rec.peso / v_partes, 3) END;
        v_parte.quantidade := CASE WHEN i = 1 THEN v_rec.quantidade - (v_partes - 1) * round(v_rec.quantidade / v_partes, 3) ELSE round(v_rec.quantidade / v_partes, 3) END;
        v_parte.dtalt := now();

        IF i = 1 THEN
            UPDATE public.recibo r SET quantidadeentregas = 1, valortotalprestacao = v_parte.valortotalprestacao, valorliquido = v_parte.valorliquido,
                   valortotalmercadoria = v_parte.valortotalmercadoria, peso = v_parte.peso, quantidade = v_parte.quantidade, dtalt = v_parte.dtalt
             WHERE r.grupo = p_grupo AND r.empresa = p_empresa AND r.filial = p_filial AND r.unidade = p_unidade
               AND r.diferenciadornumero = p_diferenciadornumero AND r.serie = p_serie AND r.numero = p_numero;
        ELSE
            v_parte.numero := -nextval('public.documento_numeroprovisorio_seq')::integer;
            v_parte.filialreciboorigem := v_rec.filial;
            v_parte.unidadereciboorigem := v_rec.unidade;
            v_parte.diferenciadornumeroreciboorigem := v_rec.diferenciadornumero;
            v_parte.seriereciboorigem := v_rec.serie;
            v_parte.numeroreciboorigem := v_rec.numero;
            v_parte.filialnfse := NULL;
            v_parte.unidadenfse := NULL;
            v_parte.diferenciadornumeronfse := NULL;
            v_parte.serienfse := NULL;
            v_parte.numeronfse := NULL;
            v_parte.usuarioemissor := p_usuario;
            v_parte.dtinc := now();
            INSERT INTO public.recibo SELECT (v_parte).*;
            RETURN QUERY SELECT false, false, format('Recibo gerado pelo rateio do recibo %s (parte %s de %s).', p_numero, i, v_partes), 4, 8,
                                v_parte.grupo, v_parte.empresa, v_parte.filial, v_parte.unidade, v_parte.diferenciadornumero, v_parte.serie, v_parte.numero;
        END IF;

        IF v_rec.gerarnotafiscalservico = 1 AND i = 1 AND v_rec.numeronfse IS NOT NULL THEN
            -- o recibo já tem a sua nota: fica com ela; volta para a troca de número só se o número é provisório
            IF v_rec.numeronfse <= 0 THEN
                RETURN QUERY SELECT false, false, format('Nota fiscal de serviço da parte 1 de %s do recibo %s.', v_partes, p_numero), 4, 10,
                                    v_rec.grupo, v_rec.empresa, COALESCE(v_rec.filialnfse, v_rec.filial), COALESCE(v_rec.unidadenfse, v_rec.unidade),
                                    v_difdoc, v_seriedoc, v_rec.numeronfse;
            END IF;
        ELSIF v_rec.gerarnotafiscalservico = 1 THEN
            v_doc := -nextval('public.documento_numeroprovisorio_seq')::integer;
            INSERT INTO public.notafiscalservico (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
            VALUES (v_rec.grupo, v_rec.empresa, v_rec.filial, v_rec.unidade, v_difdoc, v_seriedoc, v_doc);
            UPDATE public.recibo r SET filialnfse = v_rec.filial, unidadenfse = v_rec.unidade, diferenciadornumeronfse = v_difdoc,
                   serienfse = v_seriedoc, numeronfse = v_doc
             WHERE r.grupo = v_parte.grupo AND r.empresa = v_parte.empresa AND r.filial = v_parte.filial AND r.unidade = v_parte.unidade
               AND r.diferenciadornumero = v_parte.diferenciadornumero AND r.serie = v_parte.serie AND r.numero = v_parte.numero;
            RETURN QUERY SELECT false, false, format('Nota fiscal de serviço da parte %s de %s do recibo %s.', i, v_partes, p_numero), 4, 10,
                                v_rec.grupo, v_rec.empresa, v_rec.filial, v_rec.unidade, v_difdoc, v_seriedoc, v_doc;
        ELSIF v_rec.tipodocumento = 6 THEN
            v_doc := -nextval('public.documento_numeroprovisorio_seq')::integer;
            INSERT INTO public.conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
            VALUES (v_rec.grupo, v_rec.empresa, v_rec.filial, v_rec.unidade, v_rec.diferenciadornumero, v_rec.serie, v_doc);
            RETURN QUERY SELECT false, false, format('CT-e da parte %s de %s do recibo %s.', i, v_partes, p_numero), 4, 6,
                                v_rec.grupo, v_rec.empresa, v_rec.filial, v_rec.unidade, v_rec.diferenciadornumero, v_rec.serie, v_doc;
        END IF;
    END LOOP;
END;
$$;
