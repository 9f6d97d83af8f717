-- DrareTro / ConsultarImportarDocumento (serviço IDEEService): tabelas do envio ao IntechLog, da integração CYVELOR
-- e da importação dos XML de terceiros pela MultiCTe, e as suas funções. Colunas conforme as convenções de 010_tabelas.sql.

CREATE SEQUENCE IF NOT EXISTS manutencao.integracaocyvelor_id_seq;
CREATE SEQUENCE IF NOT EXISTS manutencao.xmldocumentoeletronico_sequencia_seq;

-- ======================================================================
-- IntechLog
-- ======================================================================

CREATE TABLE IF NOT EXISTS manutencao.integracaointechlog_programacaoembarque
(
    id bigint NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    diferenciadornumero integer NOT NULL,
    numero integer NOT NULL,
    situacao integer NOT NULL,
    jsonenvio text,
    jsonretorno text,
    mensagemretorno text,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    qtdtentativatransmissao integer NOT NULL,
    CONSTRAINT pk_integracaointechlog_programacaoembarque PRIMARY KEY (id)
);

-- ======================================================================
-- CYVELOR: pedidos lidos do serviço do CYVELOR (id Identity) e as coletas geradas
-- ======================================================================

CREATE TABLE IF NOT EXISTS manutencao.integracaocyvelor
(
    id bigint NOT NULL DEFAULT nextval('manutencao.integracaocyvelor_id_seq'),
    num_pedido bigint NOT NULL,
    remetente varchar(20),
    destinatario varchar(20),
    dtentrega timestamp,
    grupo integer,
    empresa integer,
    filial integer,
    unidade integer,
    diferenciadornumero integer,
    serie integer,
    numero integer,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_integracaocyvelor PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.coleta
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
    dtcancelamento timestamp,
    codigousuario integer,
    semaforo integer,
    remetente varchar(20),
    solicitante varchar(40),
    fonesolicitante varchar(20),
    ramalsolicitante varchar(5),
    destinatariodefinido integer,
    destinatario varchar(20),
    pagadorfrete integer,
    dtcoletar timestamp,
    dtencaminhado timestamp,
    dtrealizado timestamp,
    numerocontroleformulario integer,
    clientesolicitante integer,
    condicaopagamento integer,
    destino varchar(65),
    quantidade numeric,
    peso numeric,
    veiculo varchar(7),
    carreta1 varchar(7),
    carreta2 varchar(7),
    carreta3 varchar(7),
    motorista varchar(20),
    observacao text,
    observacaoconhecimento text,
    utilizaritens integer,
    informarprodutoitem integer,
    tipo integer,
    situacao integer,
    remetenteobrigatorio integer NOT NULL,
    dtpassado timestamp,
    dtfinalizado timestamp,
    usuariomark integer,
    faturaremissaodocumento integer NOT NULL,
    usuariomarkmanifesto integer,
    origem varchar(65),
    mercadorias varchar(60),
    containers varchar(100),
    taracontainers numeric,
    armador varchar(60),
    navio varchar(60),
    numerolacre varchar(50),
    agente varchar(60),
    carga integer NOT NULL,
    m3 numeric,
    codigoonu varchar(4),
    gruporisco varchar(4),
    quantidadeajudantes numeric,
    utilizarpesobruto integer NOT NULL,
    quantidadeetiquetas numeric,
    numeropasta varchar(20),
    operacao integer NOT NULL,
    usuarioemissor integer,
    trajeto integer,
    informarnaturezamercadoria integer NOT NULL,
    informarespeciemercadoria integer NOT NULL,
    utilizarquantidadecalculofrete integer NOT NULL,
    quantidadecalculofrete numeric,
    calcularcoleta integer,
    informarorigem integer NOT NULL,
    informardestino integer NOT NULL,
    paisorigem varchar(3),
    uforigem varchar(3),
    paisdestino varchar(3),
    ufdestino varchar(3),
    grupocotacaofrete integer,
    empresacotacaofrete integer,
    filialcotacaofrete integer,
    unidadecotacaofrete integer,
    diferenciadornumerocotacaofrete integer,
    numerocotacaofrete integer,
    cnpjcpfcodigopagadorfrete varchar(20),
    digitaritensnotafiscal integer NOT NULL,
    pesobruto numeric,
    pesoimpureza numeric,
    pesocubado numeric,
    valortotalmercadoria numeric,
    valorfretefreteiro numeric,
    quantidadeentregas numeric,
    dtprevisaoentrega timestamp,
    sequencia integer,
    filialdestino integer,
    unidadedestino integer,
    consignatario varchar(20),
    remetenteinscricaoestadualdiferenciada integer NOT NULL,
    destinatarioinscricaoestadualdiferenciada integer NOT NULL,
    consignatarioinscricaoestadualdiferenciada integer NOT NULL,
    rota varchar(3),
    tipocontainer integer,
    cnpjcpfcodigoarmador varchar(20),
    vinculoarmador integer,
    cnpjcpfcodigodespachante varchar(20),
    vinculodespachante integer,
    cnpjcpfcodigoagente varchar(20),
    vinculoagente integer,
    numerofatura varchar(40),
    numerobooking varchar(20),
    stacking integer NOT NULL,
    informararmador integer NOT NULL,
    informardespachante integer NOT NULL,
    informaragente integer NOT NULL,
    informarnavio integer NOT NULL,
    portodestino varchar(7),
    codigonavio integer,
    despachante varchar(60),
    emailenviado integer NOT NULL,
    dtdeadline timestamp,
    maxgross numeric,
    numerogenset varchar(25),
    pulmao integer NOT NULL,
    classificacaocarga integer NOT NULL,
    origeminclusao integer NOT NULL,
    empresalocadoveiculo integer,
    filiallocadoveiculo integer,
    unidadelocadoveiculo integer,
    tipoveiculo varchar(5),
    segurofrete integer NOT NULL,
    percsegurofrete numeric,
    icmsfrete integer NOT NULL,
    atividadeveiculo varchar(5),
    servico integer,
    bairroorigem varchar(60),
    bairrodestino varchar(60),
    dtcoletaautomatica timestamp,
    valorfrete numeric,
    filialembarquecoleta integer,
    unidadeembarquecoleta integer,
    diferenciadornumeroembarquecoleta integer,
    numeroembarquecoleta integer,
    sequenciacoletar integer,
    dtiniciocarga timestamp,
    temperaturaminima numeric,
    temperaturamaxima numeric,
    tipofrete integer,
    tipocarga integer,
    tipocargainformadomanualmente integer NOT NULL,
    tipofreteinformadomanualmente integer NOT NULL,
    valorlimitecredito numeric,
    tempoparacarregamento integer,
    codigoprojetoapisul integer,
    limitecreditobloqueado integer NOT NULL,
    numeroordemservicocliente varchar(20),
    caracteristicaveiculo varchar(5),
    caracteristicaveiculoinformadomanualmente integer NOT NULL,
    grupoprogramacaocarregamento integer,
    empresaprogramacaocarregamento integer,
    filialprogramacaocarregamento integer,
    unidadeprogramacaocarregamento integer,
    diferenciadornumeroprogramacaocarregamento integer,
    numeroprogramacaocarregamento integer,
    latitudeorigem numeric,
    longitudeorigem numeric,
    latitudedestino numeric,
    longitudedestino numeric,
    numerooscliente varchar(20),
    usuarioliberacaoinadimplente integer,
    usuariomarkroteirocarregamento integer,
    empresaroteirocarregamentomarcado integer,
    filialroteirocarregamentomarcado integer,
    unidaderoteirocarregamentomarcado integer,
    diferenciadornumeroroteirocarregamentomarcado integer,
    numeroroteirocarregamentomarcado integer,
    numeropedido varchar(20),
    rotacoleta varchar(3),
    valorpedagio numeric,
    milkrun integer NOT NULL,
    cargaexpressa integer NOT NULL,
    utilizarcalculofrete integer NOT NULL,
    usuariomarkrateio integer,
    adicionalentrega integer NOT NULL,
    tomadorservico integer,
    cnpjcpfcodigotomadorservico varchar(20),
    usuariomarkconsolidacaocarga integer,
    diferenciadornumeroboletimocorrencia integer,
    numeroboletimocorrencia integer,
    filialcoletaorigem integer,
    unidadecoletaorigem integer,
    diferenciadornumerocoletaorigem integer,
    seriecoletaorigem integer,
    numerocoletaorigem integer,
    usuariomarketag integer,
    efetuada integer,
    dtbloqueadoservico timestamp,
    CONSTRAINT pk_coleta PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

-- ======================================================================
-- MultiCTe: configuração por filial e XML importados
-- ======================================================================

CREATE TABLE IF NOT EXISTS manutencao.integracaoxmlemitidoterceiro_xml
(
    id integer NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    tipointegracao integer NOT NULL,
    senha text,
    ambienteemissao integer NOT NULL,
    somentedocumentonaoconsultadohbsis integer NOT NULL,
    consultardataespecifica integer NOT NULL,
    dtdataespecifica timestamp,
    importarxml integer NOT NULL,
    urlwebserviceproducao text,
    urlwebservicehomologacao text,
    idsessao text,
    versao integer NOT NULL,
    ativo integer NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    importaxmlcte integer,
    importaxmlnfe integer,
    importaxmlmdfe integer,
    CONSTRAINT pk_integracaoxmlemitidoterceiro_xml PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS manutencao.xmldocumentoeletronico
(
    sequencia bigint NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    modelo integer NOT NULL,
    chaveacesso varchar(44) NOT NULL,
    cnpjcpfcodigoemissor varchar(20),
    versaolayout varchar(10),
    origem integer NOT NULL,
    situacao integer NOT NULL,
    xml text,
    xmlcancelamento text,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_xmldocumentoeletronico PRIMARY KEY (sequencia)
);

-- ======================================================================
-- Funções
-- ======================================================================

-- Programações de embarque a enviar ao IntechLog: situação 1 (pendente) com menos de 5 tentativas de transmissão.
CREATE OR REPLACE FUNCTION public.fnc_integracao_intechlog_programacaoembarque_pendente_envio()
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, idintegracao bigint, grupo integer, empresa integer,
               diferenciador integer, numero bigint, situacao integer, qtdtentativatransmissao integer)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY
    SELECT false, NULL::text, NULL::text, p.id, p.grupo, p.empresa, p.diferenciadornumero, p.numero::bigint, p.situacao, p.qtdtentativatransmissao
      FROM manutencao.integracaointechlog_programacaoembarque p
     WHERE p.situacao = 1
       AND p.qtdtentativatransmissao < 5
     ORDER BY p.id;
END;
$$;

-- Gera a coleta do pedido p_id de manutencao.integracaocyvelor (unidade, diferenciador e série do pedido, 1 quando
-- vazios; número seguinte ao maior da filial) e grava as chaves da coleta no pedido. As opções obrigatórias da coleta
-- ficam em 2 (não). Um pedido que já tem coleta devolve a mesma coleta, sem erro.
CREATE OR REPLACE FUNCTION public.fnc_importarpedidocyvelor_processar(p_id bigint)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, grupo integer, empresa integer, filial integer,
               unidade integer, diferenciadornumero integer, serie integer, numero integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_pedido manutencao.integracaocyvelor%ROWTYPE;
    v_unidade integer;
    v_diferenciador integer;
    v_serie integer;
    v_numero integer;
    v_contexto text;
BEGIN
    SELECT * INTO v_pedido FROM manutencao.integracaocyvelor c WHERE c.id = p_id FOR UPDATE;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, format('Pedido %s não encontrado.', p_id), NULL::text, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer;
        RETURN;
    END IF;
    IF v_pedido.numero IS NOT NULL THEN
        RETURN QUERY SELECT false, 'Coleta já gerada.'::text, NULL::text, v_pedido.grupo, v_pedido.empresa, v_pedido.filial, v_pedido.unidade,
                            v_pedido.diferenciadornumero, v_pedido.serie, v_pedido.numero;
        RETURN;
    END IF;
    IF v_pedido.grupo IS NULL OR v_pedido.empresa IS NULL OR v_pedido.filial IS NULL THEN
        RETURN QUERY SELECT true, 'Pedido sem filial.'::text, NULL::text, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer;
        RETURN;
    END IF;
    IF coalesce(trim(v_pedido.remetente), '') = '' THEN
        RETURN QUERY SELECT true, 'Pedido sem remetente.'::text, NULL::text, v_pedido.grupo, v_pedido.empresa, v_pedido.filial, NULL::integer, NULL::integer, NULL::integer, NULL::integer;
        RETURN;
    END IF;

    v_unidade := coalesce(v_pedido.unidade, 1);
    v_diferenciador := coalesce(v_pedido.diferenciadornumero, 1);
    v_serie := coalesce(v_pedido.serie, 1);
    SELECT coalesce(max(c.numero), 0) + 1 INTO v_numero
      FROM public.coleta c
     WHERE c.grupo = v_pedido.grupo AND c.empresa = v_pedido.empresa AND c.filial = v_pedido.filial
       AND c.unidade = v_unidade AND c.diferenciadornumero = v_diferenciador AND c.serie = v_serie;

    INSERT INTO public.coleta (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtemissao, dtinc,
                               remetente, destinatario, dtcoletar, remetenteobrigatorio, faturaremissaodocumento, carga, utilizarpesobruto, operacao, informarnaturezamercadoria, informarespeciemercadoria, utilizarquantidadecalculofrete, informarorigem, informardestino, digitaritensnotafiscal, remetenteinscricaoestadualdiferenciada, destinatarioinscricaoestadualdiferenciada, consignatarioinscricaoestadualdiferenciada, stacking, informararmador, informardespachante, informaragente, informarnavio, emailenviado, pulmao, classificacaocarga, origeminclusao, segurofrete, icmsfrete, tipocargainformadomanualmente, tipofreteinformadomanualmente, limitecreditobloqueado, caracteristicaveiculoinformadomanualmente, milkrun, cargaexpressa, utilizarcalculofrete, adicionalentrega)
    VALUES (v_pedido.grupo, v_pedido.empresa, v_pedido.filial, v_unidade, v_diferenciador, v_serie, v_numero, now(), now(),
            v_pedido.remetente, v_pedido.destinatario, v_pedido.dtentrega, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);

    UPDATE manutencao.integracaocyvelor c
       SET unidade = v_unidade, diferenciadornumero = v_diferenciador, serie = v_serie, numero = v_numero, dtalt = now()
     WHERE c.id = p_id;

    RETURN QUERY SELECT false, 'Coleta gerada.'::text, NULL::text, v_pedido.grupo, v_pedido.empresa, v_pedido.filial, v_unidade, v_diferenciador, v_serie, v_numero;
EXCEPTION WHEN OTHERS THEN
    GET STACKED DIAGNOSTICS v_contexto = PG_EXCEPTION_CONTEXT;
    RETURN QUERY SELECT true, SQLERRM::text, v_contexto, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer, NULL::integer;
END;
$$;
