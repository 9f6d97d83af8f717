-- Importação EDI de notas simples (PelvivioImportaNotaFiscalSimples) e o seu processamento em notas fiscais simples.
-- Tabelas: uma coluna por propriedade das classes de Repositorio.Entidades/src/Repositorios (convenções de 010_tabelas.sql).
-- Sequências: pre_notafiscalsimples_seq (id das pré-notas, NextVal do importador); pre_notafiscalsimples_erro_id_seq.
CREATE SEQUENCE IF NOT EXISTS public.pre_notafiscalsimples_seq;
CREATE SEQUENCE IF NOT EXISTS public.pre_notafiscalsimples_erro_id_seq;

CREATE TABLE IF NOT EXISTS public.ediprogramacao
(
    sequencia integer NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    descricao text NOT NULL,
    tipoimportacao integer NOT NULL,
    cnpjcpfcodigo varchar(20) NOT NULL,
    codigoedi integer NOT NULL,
    origemimportacao integer NOT NULL,
    diretorioorigemimportacao varchar(100) NOT NULL,
    usuarioftpimportacao varchar(60),
    mascaraarquivo varchar(50),
    senhaftpimportacao varchar(30),
    caminhopastaftp text,
    portaftpimportacao integer,
    diretoriodestino varchar(100),
    diretoriobackup varchar(100),
    ativoinativo integer NOT NULL,
    dtinativo timestamp,
    dtinclusao timestamp,
    usuarioimportacao integer NOT NULL,
    removercabecalho integer NOT NULL,
    CONSTRAINT pk_ediprogramacao PRIMARY KEY (sequencia)
);

CREATE TABLE IF NOT EXISTS public.pre_notafiscalsimples
(
    id bigint NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadorsequencia integer NOT NULL,
    dtemissao timestamp NOT NULL,
    dtentrada timestamp NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    codigousuario integer NOT NULL,
    semaforo integer NOT NULL,
    tipodocumento integer NOT NULL,
    fornecedor varchar(20) NOT NULL,
    numero integer,
    veiculo varchar(7) NOT NULL,
    equipamentorefrigeracao text,
    cnpjcpfcodigoveiculo varchar(20),
    empresalocado integer,
    filiallocado integer,
    unidadelocado integer,
    tipofrota integer,
    motorista text,
    quantidadetotalcombustivel numeric,
    moedautilizada integer,
    valortotal numeric NOT NULL,
    valordesconto numeric,
    valorapagar numeric,
    condicaopagamento integer,
    formapagamento integer,
    marcador integer,
    marcadoranterior integer,
    filialproprietaria integer,
    usuarioemissor integer NOT NULL,
    status integer NOT NULL,
    dtprocessado timestamp,
    dtvencimento timestamp,
    pubrad numeric,
    valorunitario numeric,
    complementodescricaoproduto text,
    tipocombustivel text,
    CONSTRAINT pk_pre_notafiscalsimples PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.pre_notafiscalsimples_erro
(
    idnota integer NOT NULL,
    tipo integer NOT NULL,
    mensagem text,
    tipoimportacao integer,
    id bigint NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_pre_notafiscalsimples_erro PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.tipoveiculo_centrocusto
(
    tipoveiculo varchar(5) NOT NULL,
    sequencia integer NOT NULL,
    dtinc timestamp,
    dtalt timestamp,
    grupo integer,
    empresalocado integer,
    filiallocado integer,
    unidadelocado integer,
    centrocusto integer,
    CONSTRAINT pk_tipoveiculo_centrocusto PRIMARY KEY (tipoveiculo, sequencia)
);

CREATE SEQUENCE IF NOT EXISTS public.ediprogramacao_log_id_seq;
CREATE TABLE IF NOT EXISTS public.ediprogramacao_log
(
    id bigint NOT NULL DEFAULT nextval('public.ediprogramacao_log_id_seq'),
    sequencia integer NOT NULL,
    mensagem text,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_ediprogramacao_log PRIMARY KEY (id)
);

CREATE SEQUENCE IF NOT EXISTS public.ediprocessado_id_seq;
CREATE TABLE IF NOT EXISTS public.ediprocessado
(
    id bigint NOT NULL DEFAULT nextval('public.ediprocessado_id_seq'),
    sequencia integer NOT NULL,
    identificadorintercambio varchar(100) NOT NULL,
    nomearquivo varchar(255),
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_ediprocessado PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.pre_notafiscalsimples_item
(
    idnota bigint NOT NULL,
    sequenciaitem integer NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadorsequencia integer NOT NULL,
    dtinc timestamp NOT NULL,
    produto integer,
    grupoproduto integer,
    subgrupoproduto integer,
    basepara integer,
    reduzido integer,
    centrocusto integer,
    tipocombustivel integer,
    bombacombustivel integer,
    complementodescricaoproduto text,
    quantidade numeric,
    valorunitario numeric,
    valortotal numeric,
    valordesconto numeric,
    CONSTRAINT pk_pre_notafiscalsimples_item PRIMARY KEY (idnota, sequenciaitem)
);

CREATE TABLE IF NOT EXISTS public.unidade_parametro
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    tipodocumento integer NOT NULL,
    condicaopagamento integer,
    diferenciadornumeropadrao integer NOT NULL,
    CONSTRAINT pk_unidade_parametro PRIMARY KEY (grupo, empresa, filial, unidade, tipodocumento)
);

CREATE TABLE IF NOT EXISTS public.empresa_parametro
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    tipodocumento integer NOT NULL,
    buscarmotorista integer,
    utilizarcentrocustoedictf integer,
    valorutilizaredictf integer,
    reduzido1 integer,
    dtbloqueiocontabilidade timestamp,
    CONSTRAINT pk_empresa_parametro PRIMARY KEY (grupo, empresa, tipodocumento)
);

CREATE TABLE IF NOT EXISTS public.cadastro_vinculo_parametrotipodocumento
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    cnpjcpfcodigo varchar(20) NOT NULL,
    tipovinculo integer NOT NULL,
    tipodocumento integer NOT NULL,
    formapagamento1 integer,
    produtopadraoimportacaopedagio integer,
    grupoprodutopadraoimportacaopedagio integer,
    subgrupoprodutopadraoimportacaopedagio integer,
    baseparaimportacaopedagio integer,
    reduzidoimportacaopedagio integer,
    centrocustoimportacaopedagio integer,
    CONSTRAINT pk_cadastro_vinculo_parametrotipodocumento PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, tipovinculo, tipodocumento)
);

CREATE TABLE IF NOT EXISTS public.cadastro_vinculo_parametro
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    cnpjcpfcodigo varchar(20) NOT NULL,
    tipo integer NOT NULL,
    diasvencimento integer,
    CONSTRAINT pk_cadastro_vinculo_parametro PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, tipo)
);

CREATE TABLE IF NOT EXISTS public.veiculo
(
    placa varchar(7) NOT NULL,
    tipoveiculo varchar(5),
    placacavalo varchar(7),
    empresalocado integer,
    filiallocado integer,
    unidadelocado integer,
    tipofrota integer,
    proprietario varchar(20),
    filial integer,
    centrocusto integer,
    mediaconsumofabrica numeric,
    hodometro integer,
    marcacaorodadasistema integer,
    numerofrota text,
    CONSTRAINT pk_veiculo PRIMARY KEY (placa)
);

CREATE TABLE IF NOT EXISTS public.veiculo_pneu
(
    veiculo varchar(7) NOT NULL,
    numerofogo varchar(20) NOT NULL,
    kmrodado integer,
    dtalt timestamp,
    CONSTRAINT pk_veiculo_pneu PRIMARY KEY (veiculo, numerofogo)
);

CREATE TABLE IF NOT EXISTS public.veiculo_motorista
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    veiculo varchar(7) NOT NULL,
    motorista varchar(20) NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_veiculo_motorista PRIMARY KEY (grupo, empresa, veiculo, motorista)
);

CREATE TABLE IF NOT EXISTS public.manifesto
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadornumero integer NOT NULL,
    numero integer NOT NULL,
    dtemissao timestamp NOT NULL,
    veiculo varchar(7),
    motorista varchar(20),
    CONSTRAINT pk_manifesto PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadornumero, numero)
);

CREATE TABLE IF NOT EXISTS public.produto
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    codigo integer NOT NULL,
    tipocombustivel integer,
    CONSTRAINT pk_produto PRIMARY KEY (grupo, empresa, codigo)
);

CREATE TABLE IF NOT EXISTS public.produto_clifor_fornecedor
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    cnpjcpfcodigo varchar(20) NOT NULL,
    produtoorigem varchar(20) NOT NULL,
    produto integer NOT NULL,
    CONSTRAINT pk_produto_clifor_fornecedor PRIMARY KEY (grupo, empresa, cnpjcpfcodigo, produtoorigem)
);

CREATE TABLE IF NOT EXISTS public.produto_agrupamento
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    produto integer NOT NULL,
    grupoproduto integer,
    subgrupoproduto integer,
    reduzido integer,
    centrocusto integer,
    basepara integer,
    CONSTRAINT pk_produto_agrupamento PRIMARY KEY (grupo, empresa, produto)
);

CREATE TABLE IF NOT EXISTS public.empresa_configuracao
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    checarduplicidadenotafiscalentrada integer,
    CONSTRAINT pk_empresa_configuracao PRIMARY KEY (grupo, empresa)
);

CREATE TABLE IF NOT EXISTS public.notafiscalentrada
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadorsequencia integer NOT NULL,
    sequencia integer NOT NULL,
    fornecedor varchar(20) NOT NULL,
    numero integer NOT NULL,
    dtemissao timestamp NOT NULL,
    CONSTRAINT pk_notafiscalentrada PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia)
);

CREATE TABLE IF NOT EXISTS public.moeda_cambio
(
    moeda integer NOT NULL,
    dtcambio timestamp NOT NULL,
    padrao integer NOT NULL,
    valor numeric NOT NULL,
    CONSTRAINT pk_moeda_cambio PRIMARY KEY (moeda, dtcambio)
);

CREATE TABLE IF NOT EXISTS public.planoconta_habilitado_centrocusto
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    reduzido integer NOT NULL,
    centrocusto integer NOT NULL,
    CONSTRAINT pk_planoconta_habilitado_centrocusto PRIMARY KEY (grupo, empresa, reduzido, centrocusto)
);

CREATE TABLE IF NOT EXISTS public.bombacombustivel
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    codigo integer NOT NULL,
    encerrante numeric,
    dtalt timestamp,
    CONSTRAINT pk_bombacombustivel PRIMARY KEY (grupo, empresa, codigo)
);

CREATE TABLE IF NOT EXISTS public.notafiscalsimples
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadorsequencia integer NOT NULL,
    sequencia integer NOT NULL,
    idprenota bigint,
    tipodocumento integer NOT NULL,
    fornecedor varchar(20),
    numero integer,
    veiculo varchar(7),
    motorista varchar(20),
    dtemissao timestamp NOT NULL,
    dtentrada timestamp NOT NULL,
    dtinc timestamp NOT NULL,
    codigousuario integer NOT NULL,
    semaforo integer NOT NULL,
    marcador integer,
    marcadoranterior integer,
    kmpercorrido integer,
    mediaconsumo numeric,
    quantidadetotalcombustivel numeric,
    moedautilizada integer,
    valordolar numeric,
    valortotal numeric,
    valordesconto numeric,
    valorapagar numeric,
    condicaopagamento integer,
    formapagamento integer,
    dtvencimento timestamp,
    CONSTRAINT pk_notafiscalsimples PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia)
);

CREATE TABLE IF NOT EXISTS public.notafiscalsimples_item
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    diferenciadorsequencia integer NOT NULL,
    sequencia integer NOT NULL,
    sequenciaitem integer NOT NULL,
    dtinc timestamp NOT NULL,
    produto integer,
    grupoproduto integer,
    subgrupoproduto integer,
    basepara integer,
    reduzido integer,
    centrocusto integer,
    tipocombustivel integer,
    bombacombustivel integer,
    complementodescricaoproduto text,
    quantidade numeric,
    valorunitario numeric,
    valortotal numeric,
    valordesconto numeric,
    formapagamento integer,
    CONSTRAINT pk_notafiscalsimples_item PRIMARY KEY (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, sequenciaitem)
);

CREATE TABLE IF NOT EXISTS public.contapagar
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    tipodocumento integer NOT NULL,
    diferenciadorsequencia integer NOT NULL,
    sequencia integer NOT NULL,
    parcela integer NOT NULL,
    fornecedor varchar(20) NOT NULL,
    numerodocumento integer,
    dtemissao timestamp NOT NULL,
    dtvencimento timestamp NOT NULL,
    valor numeric NOT NULL,
    reduzido integer,
    formapagamento integer,
    condicaopagamento integer,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_contapagar PRIMARY KEY (grupo, empresa, filial, unidade, tipodocumento, diferenciadorsequencia, sequencia, parcela)
);

-- ======================================================================
-- Funções do processamento das pré-notas
-- ======================================================================

-- Hodômetro anterior do veículo: o da última nota simples dele emitida até a data (fora a própria nota),
-- ou, sem nota, o hodômetro do cadastro do veículo.
CREATE OR REPLACE FUNCTION public.fnc_busca_marcador_veiculo(p_grupo integer, p_empresa integer, p_filial integer, p_unidade integer,
    p_diferenciadorsequencia integer, p_sequencia integer, p_veiculo varchar, p_dtemissao timestamp)
RETURNS TABLE (marcadoranterior integer, dtemissaoanterior timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY
    SELECT n.marcador, n.dtemissao
      FROM public.notafiscalsimples n
     WHERE n.veiculo = p_veiculo AND n.marcador IS NOT NULL AND n.dtemissao <= p_dtemissao
       AND NOT (n.grupo = p_grupo AND n.empresa = p_empresa AND n.filial = p_filial AND n.unidade = p_unidade
                AND n.diferenciadorsequencia = p_diferenciadorsequencia AND n.sequencia = p_sequencia)
     ORDER BY n.dtemissao DESC, n.marcador DESC
     LIMIT 1;
    IF NOT FOUND THEN
        RETURN QUERY SELECT v.hodometro, NULL::timestamp FROM public.veiculo v WHERE v.placa = p_veiculo;
        IF NOT FOUND THEN
            RETURN QUERY SELECT NULL::integer, NULL::timestamp;
        END IF;
    END IF;
END;
$$;

-- Consumo de um abastecimento: km percorrido (marcador - anterior), média km/l e semáforo pela média de fábrica
-- (1 verde: média >= p_verde x fábrica; 2 amarelo: >= p_amarelo x fábrica; 3 vermelho: abaixo; 1 sem base de cálculo).
CREATE OR REPLACE FUNCTION public.fnc_calcula_consumo_notafiscalsimples(p_marcador integer, p_marcadoranterior integer, p_quantidade numeric,
    p_mediaconsumofabrica numeric, p_verde numeric, p_amarelo numeric)
RETURNS TABLE (kmpercorrido integer, mediaconsumo numeric, semaforo integer)
LANGUAGE plpgsql AS $$
DECLARE
    v_km integer;
    v_media numeric;
BEGIN
    IF p_marcador IS NOT NULL AND p_marcadoranterior IS NOT NULL AND p_marcador >= p_marcadoranterior THEN
        v_km := p_marcador - p_marcadoranterior;
        IF coalesce(p_quantidade, 0) > 0 THEN
            v_media := round(v_km / p_quantidade, 4);
        END IF;
    END IF;
    RETURN QUERY SELECT v_km, v_media,
        CASE WHEN v_media IS NULL OR coalesce(p_mediaconsumofabrica, 0) <= 0 THEN 1
             WHEN v_media >= p_mediaconsumofabrica * p_verde THEN 1
             WHEN v_media >= p_mediaconsumofabrica * p_amarelo THEN 2
             ELSE 3 END;
END;
$$;

-- Abastecimento interno (tipodocumento 41, bomba própria, litros medidos): tolerância de 5% (verde) e 15% (amarelo).
-- Para outros tipos de documento devolve uma linha vazia.
CREATE OR REPLACE FUNCTION public.fnc_calcula_notafiscalsimplesinterna(p_tipodocumento integer, p_marcador integer, p_marcadoranterior integer,
    p_quantidade numeric, p_mediaconsumofabrica numeric)
RETURNS TABLE (kmpercorrido integer, mediaconsumo numeric, semaforo integer)
LANGUAGE plpgsql AS $$
BEGIN
    IF p_tipodocumento <> 41 THEN
        RETURN QUERY SELECT NULL::integer, NULL::numeric, NULL::integer;
        RETURN;
    END IF;
    RETURN QUERY SELECT * FROM public.fnc_calcula_consumo_notafiscalsimples(p_marcador, p_marcadoranterior, p_quantidade, p_mediaconsumofabrica, 0.95, 0.85);
END;
$$;

-- Abastecimento externo (tipodocumento 40, EDI CTF de posto): tolerância de 10% (verde) e 25% (amarelo).
-- Para outros tipos de documento devolve uma linha vazia.
CREATE OR REPLACE FUNCTION public.fnc_calcula_notafiscalsimplesexterna(p_tipodocumento integer, p_marcador integer, p_marcadoranterior integer,
    p_quantidade numeric, p_mediaconsumofabrica numeric)
RETURNS TABLE (kmpercorrido integer, mediaconsumo numeric, semaforo integer)
LANGUAGE plpgsql AS $$
BEGIN
    IF p_tipodocumento <> 40 THEN
        RETURN QUERY SELECT NULL::integer, NULL::numeric, NULL::integer;
        RETURN;
    END IF;
    RETURN QUERY SELECT * FROM public.fnc_calcula_consumo_notafiscalsimples(p_marcador, p_marcadoranterior, p_quantidade, p_mediaconsumofabrica, 0.90, 0.75);
END;
$$;

-- Bloqueio de hodômetro maior: a mensagem quando já há nota simples do veículo emitida depois desta com hodômetro menor
-- que o informado (vazia quando não bloqueia).
CREATE OR REPLACE FUNCTION public.fnc_bloqueiokm_maior(p_grupo integer, p_empresa integer, p_filial integer, p_unidade integer,
    p_diferenciadorsequencia integer, p_sequencia integer, p_veiculo varchar, p_dtemissao timestamp, p_marcador integer)
RETURNS TABLE (mensagem text)
LANGUAGE plpgsql AS $$
DECLARE
    v_nota record;
BEGIN
    IF p_marcador IS NOT NULL THEN
        SELECT n.numero, n.dtemissao, n.marcador INTO v_nota
          FROM public.notafiscalsimples n
         WHERE n.veiculo = p_veiculo AND n.dtemissao > p_dtemissao AND n.marcador < p_marcador
           AND NOT (n.grupo = p_grupo AND n.empresa = p_empresa AND n.filial = p_filial AND n.unidade = p_unidade
                    AND n.diferenciadorsequencia = p_diferenciadorsequencia AND n.sequencia = p_sequencia)
         ORDER BY n.dtemissao
         LIMIT 1;
        IF FOUND THEN
            RETURN QUERY SELECT format('Hodômetro %s do veículo %s maior que o %s da nota %s de %s, emitida depois.',
                p_marcador, p_veiculo, v_nota.marcador, v_nota.numero, to_char(v_nota.dtemissao, 'DD/MM/YYYY'));
            RETURN;
        END IF;
    END IF;
    RETURN QUERY SELECT ''::text;
END;
$$;
