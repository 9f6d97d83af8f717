-- Integração de pneus Aferineu (Services/IxlaNorWS/IntegracaoPneu/Aferineu/Aferineu.cs): tabelas das entidades que ela
-- lê e grava, no padrão de 010_tabelas.sql (uma coluna por propriedade da classe), as sequências que
-- RepositorioBase.Sequence(tabela, "public") lê e as funções fnc_integracaopneu_tipoveiculopneu_processar_json e
-- fnc_pneu_retornar_posicoes. Estepe/parâmetros Não-Sim: 1 = não, 2 = sim (Definicoes.isNaoSimParam).

CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_afericoes_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_filial_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_marcapneu_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_modelopneu_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_motivodescartarpneu_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_motivotrocapneu_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_retornows_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_tipoveiculo_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.integracaopneu_tipoveiculopneu_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.pneu_integracaopneu_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.veiculo_integracaopneu_id_seq;

CREATE TABLE IF NOT EXISTS public.integracaopneu
(
    id integer NOT NULL,
    descricao text NOT NULL,
    ativoinativo integer NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    tokenintegrador text,
    idintegrador text,
    CONSTRAINT pk_integracaopneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_urlwebservice
(
    id integer NOT NULL,
    idintegracaopneu integer NOT NULL,
    urlproducao text,
    urlhomologacao text,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_integracaopneu_urlwebservice PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_configuracao
(
    id integer NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    idintegracaopneu integer NOT NULL,
    tiposervidorintegracao integer NOT NULL,
    usuarioacesso text,
    senhaacesso text,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    tokengerado text,
    dtvalidadetokengerado timestamp,
    integrarautomaticamentefilial integer NOT NULL,
    integrarautomaticamentepneu integer NOT NULL,
    integrarautomaticamentemarcamodelopneu integer NOT NULL,
    CONSTRAINT pk_integracaopneu_configuracao PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_afericoes
(
    id bigint NOT NULL DEFAULT nextval('public.integracaopneu_afericoes_id_seq'),
    idintegpneucfg integer NOT NULL,
    identificadorafericao text NOT NULL,
    dtafericao timestamp NOT NULL,
    codigoexternopneu text,
    numerofogo text,
    posicaopneu integer,
    descricaoposicao text,
    codigoexternoveiculo text,
    placa text,
    codigoexternousuario text,
    nomeusuario text,
    pressaopneu numeric,
    calibragem numeric,
    sulco01 numeric,
    sulco02 numeric,
    sulco03 numeric,
    sulco04 numeric,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_integracaopneu_afericoes PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_filial
(
    id integer NOT NULL DEFAULT nextval('public.integracaopneu_filial_id_seq'),
    idintegpneucfg integer NOT NULL,
    codigoexterno text NOT NULL,
    descricao text,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_integracaopneu_filial PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_marcapneu
(
    id integer NOT NULL DEFAULT nextval('public.integracaopneu_marcapneu_id_seq'),
    idintegpneucfg integer NOT NULL,
    codigoexterno text NOT NULL,
    descricao text,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_integracaopneu_marcapneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_modelopneu
(
    id integer NOT NULL DEFAULT nextval('public.integracaopneu_modelopneu_id_seq'),
    idintegpneucfg integer NOT NULL,
    codigoexterno text NOT NULL,
    descricao text,
    dtinc timestamp NOT NULL,
    codigoexternomarcapneu text,
    CONSTRAINT pk_integracaopneu_modelopneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_motivodescartarpneu
(
    id integer NOT NULL DEFAULT nextval('public.integracaopneu_motivodescartarpneu_id_seq'),
    idintegpneucfg integer NOT NULL,
    codigoexterno text NOT NULL,
    descricao text,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_integracaopneu_motivodescartarpneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_motivotrocapneu
(
    id integer NOT NULL DEFAULT nextval('public.integracaopneu_motivotrocapneu_id_seq'),
    idintegpneucfg integer NOT NULL,
    codigoexterno text NOT NULL,
    descricao text,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_integracaopneu_motivotrocapneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_retornows
(
    id bigint NOT NULL DEFAULT nextval('public.integracaopneu_retornows_id_seq'),
    idintegpneucfg integer NOT NULL,
    operacao integer NOT NULL,
    enviows text,
    retornows text,
    mensagemretornodetalhada text,
    complemento text,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_integracaopneu_retornows PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_tipoveiculo
(
    id integer NOT NULL DEFAULT nextval('public.integracaopneu_tipoveiculo_id_seq'),
    idintegpneucfg integer NOT NULL,
    codigoexterno text NOT NULL,
    descricao text,
    tracao text,
    totalpneu integer,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_integracaopneu_tipoveiculo PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.integracaopneu_tipoveiculopneu
(
    id integer NOT NULL DEFAULT nextval('public.integracaopneu_tipoveiculopneu_id_seq'),
    idintegpneutpveic integer NOT NULL,
    posicao integer NOT NULL,
    descricao text NOT NULL,
    dtinc timestamp NOT NULL,
    eixo integer,
    posicaoeixo integer,
    estepe integer NOT NULL,
    CONSTRAINT pk_integracaopneu_tipoveiculopneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.tipoveiculo_integracaopneu
(
    id integer NOT NULL,
    idintegpneucfg integer NOT NULL,
    codigotipoveiculo varchar(5) NOT NULL,
    codigoexterno text NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_tipoveiculo_integracaopneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.filial_integracaopneu
(
    id integer NOT NULL,
    idintegpneucfg integer NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    codigoexterno text NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_filial_integracaopneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.marcapneu
(
    codigo varchar(5) NOT NULL,
    descricao varchar(50) NOT NULL,
    dtinc timestamp,
    dtalt timestamp,
    ativoinativo integer,
    dtinativo timestamp,
    CONSTRAINT pk_marcapneu PRIMARY KEY (codigo)
);

CREATE TABLE IF NOT EXISTS public.marcapneu_integracaopneu
(
    id integer NOT NULL,
    idintegpneucfg integer NOT NULL,
    codigomarcapneu varchar(5) NOT NULL,
    codigoexterno text NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_marcapneu_integracaopneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.modelopneu
(
    codigo varchar(8) NOT NULL,
    marcapneu varchar(5),
    CONSTRAINT pk_modelopneu PRIMARY KEY (codigo)
);

CREATE TABLE IF NOT EXISTS public.modelopneu_integracaopneu
(
    id integer NOT NULL,
    idintegpneucfg integer NOT NULL,
    codigomodelopneu varchar(8) NOT NULL,
    codigoexterno text NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_modelopneu_integracaopneu PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.pneu
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    numerofogo varchar(15) NOT NULL,
    dtinc timestamp,
    dtalt timestamp,
    filial integer NOT NULL,
    modelopneu varchar(8) NOT NULL,
    medidapneu varchar(12) NOT NULL,
    numeroserie varchar(20),
    numerochip varchar(15),
    fornecedor varchar(20),
    dtemissaonotafiscal timestamp,
    serienotafiscal integer,
    numeronotafiscal integer,
    valorcompra numeric,
    situacaopneu integer NOT NULL,
    estadopneu integer NOT NULL,
    veiculo varchar(7),
    tipoveiculo varchar(5),
    numeroeixo integer,
    posicao integer,
    descricaoposicao varchar(8),
    quantidadereformas integer,
    tiposucateamentopneu integer,
    dtsucateamento timestamp,
    quantidademilimetrosresiduaissucateamento numeric,
    totalmarcacaorodada integer,
    totalmarcacaorodadabandaoriginal integer,
    totalmarcacaorodadareformas integer,
    semconserto integer,
    observacao text,
    empresalocado integer NOT NULL,
    filiallocado integer NOT NULL,
    unidadelocado integer NOT NULL,
    quantidademilimetroscadastramento numeric,
    sequenciaitemnotafiscal integer,
    dtmovimentoretroativo timestamp,
    dot text,
    semanafabricacao integer,
    anofabricacao integer,
    mesfabricacao integer,
    grupodestinotransferencia integer,
    empresadestinotransferencia integer,
    filialdestinotransferencia integer,
    empresadestinolocadotransferencia integer,
    filialdestinolocadotransferencia integer,
    unidadedestinolocadotransferencia integer,
    pneudestinotransferencia varchar(15),
    dttransferencia timestamp,
    tipobandapneu integer,
    tipodesenhopneu integer,
    CONSTRAINT pk_pneu PRIMARY KEY (grupo, empresa, numerofogo)
);

CREATE TABLE IF NOT EXISTS public.pneu_integracaopneu
(
    id integer NOT NULL DEFAULT nextval('public.pneu_integracaopneu_id_seq'),
    idintegpneucfg integer NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    numerofogo varchar(15) NOT NULL,
    codigoexterno text NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    CONSTRAINT pk_pneu_integracaopneu PRIMARY KEY (id)
);

-- public.veiculo: em 045_notafiscalsimples.sql.

CREATE TABLE IF NOT EXISTS public.veiculo_integracaopneu
(
    id integer NOT NULL DEFAULT nextval('public.veiculo_integracaopneu_id_seq'),
    idintegpneucfg integer NOT NULL,
    placa varchar(7) NOT NULL,
    codigoexterno text NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_veiculo_integracaopneu PRIMARY KEY (id)
);

-- Grava as posições de pneu de um tipo de veículo da Aferineu a partir do JSON [{"position":n,"description":"..."}]
-- (car_type_tires): substitui as do tipo; estepe = 2 quando a descrição fala em estepe; eixo = primeiro número da
-- descrição (nulo no estepe); posicaoeixo = ordem da posição dentro do eixo (ou entre os estepes).
CREATE OR REPLACE FUNCTION public.fnc_integracaopneu_tipoveiculopneu_processar_json(pidintegpneutpveic integer, pjson text)
RETURNS TABLE (erro boolean, mensagem text, id integer)
LANGUAGE plpgsql
AS $$
DECLARE
    _quantidade integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM public.integracaopneu_tipoveiculo t WHERE t.id = pidintegpneutpveic) THEN
        RETURN QUERY SELECT true, 'Tipo de veículo da integração ' || pidintegpneutpveic || ' não encontrado.', pidintegpneutpveic;
        RETURN;
    END IF;
    IF pjson IS NULL OR json_typeof(pjson::json) <> 'array' THEN
        RETURN QUERY SELECT true, 'JSON das posições de pneu inválido.'::text, pidintegpneutpveic;
        RETURN;
    END IF;

    DELETE FROM public.integracaopneu_tipoveiculopneu tp WHERE tp.idintegpneutpveic = pidintegpneutpveic;

    INSERT INTO public.integracaopneu_tipoveiculopneu (idintegpneutpveic, posicao, descricao, dtinc, eixo, posicaoeixo, estepe)
    SELECT pidintegpneutpveic, x.posicao, x.descricao, now(), x.eixo,
           row_number() OVER (PARTITION BY x.estepe, x.eixo ORDER BY x.posicao)::integer, x.estepe
      FROM (SELECT (e->>'position')::integer AS posicao,
                   coalesce(e->>'description', '') AS descricao,
                   CASE WHEN coalesce(e->>'description', '') ILIKE '%estepe%' THEN 2 ELSE 1 END AS estepe,
                   CASE WHEN coalesce(e->>'description', '') ILIKE '%estepe%' THEN NULL
                        ELSE substring(e->>'description' FROM '[0-9]+')::integer END AS eixo
              FROM json_array_elements(pjson::json) e
             WHERE e->>'position' IS NOT NULL) x;
    GET DIAGNOSTICS _quantidade = ROW_COUNT;

    RETURN QUERY SELECT false, _quantidade || ' posições de pneu gravadas.', pidintegpneutpveic;
END;
$$;

-- Posições de pneu do veículo para a sincronização com a Aferineu: as posições do tipo de veículo da Aferineu
-- (tipoveiculo_integracaopneu -> integracaopneu_tipoveiculo -> integracaopneu_tipoveiculopneu) com o pneu do grupo e
-- empresa montado em cada uma (pneu.veiculo, numeroeixo, posicao; estepe sem eixo), mais os pneus montados em posições
-- que a Aferineu não tem (posicao nula).
CREATE OR REPLACE FUNCTION public.fnc_pneu_retornar_posicoes(pgrupo integer, pempresa integer, pplacaveiculo varchar, pidintegpneucfg integer)
RETURNS TABLE (posicao integer, numeroeixo integer, posicaoeixo integer, descricaoeixo text, abreviacaoeixo text,
               grupo integer, empresa integer, numerofogo varchar, descricaoposicao text, estepe integer)
LANGUAGE plpgsql
AS $$
BEGIN
    RETURN QUERY
    WITH layout AS (
        SELECT tp.posicao, tp.eixo, tp.posicaoeixo, tp.descricao, tp.estepe
          FROM public.veiculo v
          JOIN public.tipoveiculo_integracaopneu tvi ON tvi.idintegpneucfg = pidintegpneucfg AND tvi.codigotipoveiculo = v.tipoveiculo
          JOIN public.integracaopneu_tipoveiculo it ON it.idintegpneucfg = pidintegpneucfg AND it.codigoexterno = tvi.codigoexterno
          JOIN public.integracaopneu_tipoveiculopneu tp ON tp.idintegpneutpveic = it.id
         WHERE v.placa = pplacaveiculo
    ), montados AS (
        SELECT p.grupo, p.empresa, p.numerofogo, p.numeroeixo, p.posicao, p.descricaoposicao,
               CASE WHEN coalesce(p.numeroeixo, 0) = 0 THEN 2 ELSE 1 END AS estepe
          FROM public.pneu p
         WHERE p.grupo = pgrupo AND p.empresa = pempresa AND p.veiculo = pplacaveiculo
    )
    SELECT l.posicao,
           coalesce(l.eixo, m.numeroeixo, 0),
           coalesce(l.posicaoeixo, m.posicao, 0),
           CASE WHEN coalesce(l.estepe, m.estepe) = 2 THEN 'Estepe' ELSE coalesce(l.eixo, m.numeroeixo) || 'º Eixo' END,
           CASE WHEN coalesce(l.estepe, m.estepe) = 2 THEN 'EST' ELSE 'E' || coalesce(l.eixo, m.numeroeixo) END,
           m.grupo, m.empresa, m.numerofogo,
           coalesce(l.descricao, m.descricaoposicao)::text,
           coalesce(l.estepe, m.estepe)
      FROM layout l
      FULL JOIN montados m
        ON m.estepe = l.estepe AND coalesce(m.numeroeixo, 0) = coalesce(l.eixo, 0) AND m.posicao = l.posicaoeixo
     ORDER BY coalesce(l.estepe, m.estepe), coalesce(l.eixo, m.numeroeixo, 0), coalesce(l.posicaoeixo, m.posicao, 0);
END;
$$;
