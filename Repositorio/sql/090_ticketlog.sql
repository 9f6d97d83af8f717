-- IxlaNorWS: importação de abastecimentos da Ticket Log (IntegracaoAbastecimento / TicketLog).
-- Tabelas das classes ediimportacao, cadastrointegracao e url (convenções no topo de 010_tabelas.sql) e a tabela dos
-- abastecimentos importados, que não tem classe: só fnc_importar_abastecimento_ticketlog a usa.
CREATE SCHEMA IF NOT EXISTS integracao;

CREATE TABLE IF NOT EXISTS public.ediimportacao
(
    id bigint NOT NULL,
    idcadastrointegracao bigint,
    CONSTRAINT pk_ediimportacao PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS integracao.cadastrointegracao
(
    id bigint NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    dtinativo timestamp,
    ativoinativo integer NOT NULL,
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer,
    unidade integer,
    cnpj varchar(20),
    usuario text,
    senha text,
    token text,
    tipointegracao integer NOT NULL,
    ambiente integer NOT NULL,
    codigotransportadora text,
    porta varchar(6),
    abastecimentotipoproduto integer NOT NULL,
    processo integer NOT NULL,
    email text,
    ftptipo integer NOT NULL,
    ftpservidor text,
    ftpporta text,
    ftptipoconexao integer NOT NULL,
    ftpcaminhopasta text,
    ftpusuario text,
    ftpsenha text,
    ftphabilitarssl integer NOT NULL,
    ftpmodocriptografia integer NOT NULL,
    descricao text,
    tipoenvioposicaoveiculo integer NOT NULL,
    diretoriodestino text,
    dttokenexpira timestamp,
    wsoauth2granttype integer NOT NULL,
    wsoauth2accesstokenurl text,
    wsoauth2clientid text,
    wsoauth2clientsecret text,
    wsoauth2scope text,
    wstipoautenticacao integer NOT NULL,
    CONSTRAINT pk_cadastrointegracao PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS integracao.url
(
    id bigint NOT NULL,
    dtinc timestamp,
    dtalt timestamp,
    tipo integer,
    ambiente integer NOT NULL,
    idcadastrointegracao bigint NOT NULL,
    url text,
    CONSTRAINT pk_url PRIMARY KEY (id)
);

CREATE SEQUENCE IF NOT EXISTS integracao.abastecimento_ticketlog_id_seq;

-- Um abastecimento (ou outra transação de veículo) informado pela Ticket Log; um por placa e data/hora da transação.
CREATE TABLE IF NOT EXISTS integracao.abastecimento_ticketlog
(
    id bigint NOT NULL DEFAULT nextval('integracao.abastecimento_ticketlog_id_seq'),
    cnpj text,
    serie text,
    nota text,
    datatransacao timestamp NOT NULL,
    placa varchar(10) NOT NULL,
    motorista text,
    produto text,
    departamento text,
    transportadora text,
    congregacao text,
    pelvivioimportacaoid bigint,
    dataimportacao timestamp NOT NULL,
    valorlitro numeric,
    litros numeric,
    valortransacao numeric,
    numerocartao text,
    CONSTRAINT pk_abastecimento_ticketlog PRIMARY KEY (id),
    CONSTRAINT uk_abastecimento_ticketlog UNIQUE (placa, datatransacao)
);

-- ======================================================================
-- fnc_importar_abastecimento_ticketlog(cnpj, serie, nota, datatransacao, placa, motorista, produto, departamento,
--     transportadora, congregacao, pelvivioimportacaoid, dataimportacao, valorlitro, litros, valortransacao, numerocartao)
-- Grava uma transação de veículo da Ticket Log (TicketLog.ImportarAbastecimento) em integracao.abastecimento_ticketlog.
-- A mesma placa e data/hora importada de novo atualiza o registro em vez de duplicá-lo.
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_importar_abastecimento_ticketlog(
    p_cnpj text, p_serie text, p_nota text, p_datatransacao timestamp, p_placa text, p_motorista text, p_produto text,
    p_departamento text, p_transportadora text, p_congregacao text, p_pelvivioimportacaoid bigint, p_dataimportacao timestamp,
    p_valorlitro numeric, p_litros numeric, p_valortransacao numeric, p_numerocartao text)
RETURNS TABLE (erro boolean, mensagem text)
LANGUAGE plpgsql
AS $$
DECLARE
    v_placa text := upper(replace(nullif(trim(p_placa), ''), '-', ''));
    v_id    bigint;
BEGIN
    IF v_placa IS NULL THEN
        RETURN QUERY SELECT true, format('Transação de %s sem placa.', coalesce(p_datatransacao::text, 'data não informada'));
        RETURN;
    END IF;
    IF length(v_placa) > 10 THEN
        RETURN QUERY SELECT true, format('Placa %s inválida.', v_placa);
        RETURN;
    END IF;
    IF p_datatransacao IS NULL THEN
        RETURN QUERY SELECT true, format('Transação da placa %s sem data.', v_placa);
        RETURN;
    END IF;
    IF coalesce(p_litros, 0) < 0 OR coalesce(p_valortransacao, 0) < 0 OR coalesce(p_valorlitro, 0) < 0 THEN
        RETURN QUERY SELECT true, format('Transação da placa %s em %s com litros ou valores negativos.', v_placa, p_datatransacao);
        RETURN;
    END IF;

    SELECT a.id INTO v_id FROM integracao.abastecimento_ticketlog a WHERE a.placa = v_placa AND a.datatransacao = p_datatransacao;
    IF v_id IS NULL THEN
        INSERT INTO integracao.abastecimento_ticketlog (cnpj, serie, nota, datatransacao, placa, motorista, produto, departamento,
            transportadora, congregacao, pelvivioimportacaoid, dataimportacao, valorlitro, litros, valortransacao, numerocartao)
        VALUES (nullif(p_cnpj, ''), nullif(p_serie, ''), nullif(p_nota, ''), p_datatransacao, v_placa, nullif(p_motorista, ''),
            nullif(p_produto, ''), p_departamento, p_transportadora, p_congregacao, p_pelvivioimportacaoid,
            coalesce(p_dataimportacao, now()::timestamp), p_valorlitro, p_litros, p_valortransacao, p_numerocartao);
        RETURN QUERY SELECT false, format('Abastecimento da placa %s em %s incluído.', v_placa, p_datatransacao);
    ELSE
        UPDATE integracao.abastecimento_ticketlog a
           SET cnpj = nullif(p_cnpj, ''), serie = nullif(p_serie, ''), nota = nullif(p_nota, ''), motorista = nullif(p_motorista, ''),
               produto = nullif(p_produto, ''), departamento = p_departamento, transportadora = p_transportadora,
               congregacao = p_congregacao, pelvivioimportacaoid = p_pelvivioimportacaoid,
               dataimportacao = coalesce(p_dataimportacao, now()::timestamp), valorlitro = p_valorlitro, litros = p_litros,
               valortransacao = p_valortransacao, numerocartao = p_numerocartao
         WHERE a.id = v_id;
        RETURN QUERY SELECT false, format('Abastecimento da placa %s em %s atualizado.', v_placa, p_datatransacao);
    END IF;
END;
$$;
