-- TaltaRix: exportação de arquivos (pasta, FTP/FTPS, e-mail). Colunas conforme as classes de 001 (convenções no topo de 010_tabelas.sql).

CREATE SEQUENCE IF NOT EXISTS arquivo.exportacaoarquivo_log_id_seq;
CREATE SEQUENCE IF NOT EXISTS arquivo.arquivobinario_id_seq;
CREATE SEQUENCE IF NOT EXISTS public.unidade_sslprotocols_id_seq;

CREATE TABLE IF NOT EXISTS arquivo.exportacaoarquivo_log
(
    id bigint NOT NULL DEFAULT nextval('arquivo.exportacaoarquivo_log_id_seq'),
    idexportacaoarquivo bigint NOT NULL,
    dtinc timestamp NOT NULL,
    mensagem text,
    CONSTRAINT pk_exportacaoarquivo_log PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS arquivo.arquivobinario
(
    id bigint NOT NULL DEFAULT nextval('arquivo.arquivobinario_id_seq'),
    nomearquivo varchar(254),
    extensao varchar(20),
    tipoarmazenamento integer NOT NULL,
    conteudoarquivo bytea,
    tamanho integer,
    CONSTRAINT pk_arquivobinario PRIMARY KEY (id)
);

CREATE TABLE IF NOT EXISTS public.unidade
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    codigo integer NOT NULL,
    email varchar(255),
    nomecontaemail varchar(255),
    senhacontaemail varchar(255),
    servidorsmtp varchar(255),
    servidorsmtpporta integer,
    autenticacaossl integer NOT NULL,
    autenticacaosmtp integer NOT NULL,
    CONSTRAINT pk_unidade PRIMARY KEY (grupo, empresa, filial, codigo)
);

CREATE TABLE IF NOT EXISTS public.unidade_sslprotocols
(
    id bigint NOT NULL DEFAULT nextval('public.unidade_sslprotocols_id_seq'),
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    idsslprotocols bigint NOT NULL,
    CONSTRAINT pk_unidade_sslprotocols PRIMARY KEY (id)
);

-- fnc_exportacaoarquivo_buscaregistro_tipoenvio(p_tipoenvio): registros de arquivo.exportacaoarquivo pendentes de envio
-- do tipo dado (1 = diretório, 2 = e-mail, 3 = FTP/FTPS): não bloqueados (bloqueado <> 1), que não são filhos de outro
-- registro (os filhos seguem o pai), novos (situacao 1) ou com erro (situacao 3) em menos de 3 tentativas; por id.
CREATE OR REPLACE FUNCTION public.fnc_exportacaoarquivo_buscaregistro_tipoenvio(p_tipoenvio integer)
RETURNS SETOF arquivo.exportacaoarquivo
LANGUAGE plpgsql
AS $$
BEGIN
    RETURN QUERY
    SELECT ea.*
      FROM arquivo.exportacaoarquivo ea
     WHERE ea.tipoenvio = p_tipoenvio
       AND ea.bloqueado <> 1
       AND ea.idexportacaoarquivoregistropai IS NULL
       AND (coalesce(ea.situacao, 1) = 1
            OR (ea.situacao = 3 AND coalesce(ea.numerotentativaenvio, 0) < 3))
     ORDER BY ea.id;
END;
$$;

-- ======================================================================
-- Geração de documentos de exportação
-- ======================================================================

-- O documento e os seus horários não têm classe em 001: só as funções abaixo os leem.
-- tipogerador: 1 função do banco (funcao: nome de uma função que recebe os parâmetros em json e devolve SETOF text,
-- uma linha por arquivo), 2 relatório Latromi (url, urltipoarquivogerado), 3 Caquedi.
CREATE SEQUENCE IF NOT EXISTS public.exportacaodocumento_id_seq;
CREATE TABLE IF NOT EXISTS public.exportacaodocumento
(
    id bigint NOT NULL DEFAULT nextval('public.exportacaodocumento_id_seq'),
    descricao text,
    ativoinativo integer NOT NULL DEFAULT 1,
    tipogerador integer NOT NULL,
    funcao text,
    nomearquivo text,
    url text,
    urltipoarquivogerado varchar(20),
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    cnpjcpfcodigo varchar(20),
    sequenciacliente integer,
    sequenciaarquivo bigint,
    sequenciainicialcliente integer,
    CONSTRAINT pk_exportacaodocumento PRIMARY KEY (id)
);

CREATE SEQUENCE IF NOT EXISTS public.exportacaodocumento_horario_id_seq;
CREATE TABLE IF NOT EXISTS public.exportacaodocumento_horario
(
    id bigint NOT NULL DEFAULT nextval('public.exportacaodocumento_horario_id_seq'),
    idexportacaodocumento bigint NOT NULL,
    ativoinativo integer NOT NULL DEFAULT 1,
    horaexecucao time NOT NULL,
    CONSTRAINT pk_exportacaodocumento_horario PRIMARY KEY (id)
);

CREATE SEQUENCE IF NOT EXISTS public.exportacaodocumento_destino_id_seq;
CREATE TABLE IF NOT EXISTS public.exportacaodocumento_destino
(
    id bigint NOT NULL DEFAULT nextval('public.exportacaodocumento_destino_id_seq'),
    idexportacaodocumento bigint NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    ativoinativo integer NOT NULL,
    dtinativo timestamp,
    tipo integer NOT NULL,
    descricao text,
    emailmodoenvioanexo integer,
    emaildestinatario text,
    emailtexto text,
    emailassunto text,
    emailretorno varchar(80),
    diretoriodestino text,
    diretoriodominio text,
    diretoriousuario text,
    diretoriosenha text,
    ftpservidor text,
    ftpcaminhopasta text,
    ftpporta text,
    ftptipoconexao integer NOT NULL,
    ftpusuario text,
    ftpsenha text,
    wsurlenvio text,
    wsusuario text,
    wssenha text,
    wstipoconteudo integer,
    wsidarquivobinariocertificado bigint,
    wssenhacertificado text,
    wsmetodoenvio integer,
    wstipoconteudoretorno integer,
    wsresourseenvio text,
    wscodigoidentificadorcertificado text,
    tipowebservice integer,
    wstipoclient integer NOT NULL,
    wstipoautenticacao integer NOT NULL,
    ftphabilitarssl integer NOT NULL,
    ftpmodocriptografia integer NOT NULL,
    wstokenvalidade timestamp,
    wsoauth2granttype integer NOT NULL,
    wsoauth2accesstokenurl text,
    wsoauth2clientid text,
    wsoauth2clientsecret text,
    wsoauth2scope text,
    CONSTRAINT pk_exportacaodocumento_destino PRIMARY KEY (id)
);

CREATE SEQUENCE IF NOT EXISTS public.exportacaodocumento_horario_parametro_id_seq;
CREATE TABLE IF NOT EXISTS public.exportacaodocumento_horario_parametro
(
    id bigint NOT NULL DEFAULT nextval('public.exportacaodocumento_horario_parametro_id_seq'),
    idexportacaodocumentohorario bigint NOT NULL,
    descricao text NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    nomeparametro text NOT NULL,
    valorparametro text,
    tipoparametro integer,
    quantidadedias integer,
    comboopcao text,
    tipodata integer,
    datafixa timestamp,
    mascaradata text,
    valortestefuncao text,
    CONSTRAINT pk_exportacaodocumento_horario_parametro PRIMARY KEY (id)
);

CREATE SEQUENCE IF NOT EXISTS public.exportacaodocumento_destino_horario_status_id_seq;
CREATE TABLE IF NOT EXISTS public.exportacaodocumento_destino_horario_status
(
    id bigint NOT NULL DEFAULT nextval('public.exportacaodocumento_destino_horario_status_id_seq'),
    idexportacaodocumentodestino bigint NOT NULL,
    idexportacaodocumentohorario bigint NOT NULL,
    dtinc timestamp NOT NULL,
    dtalt timestamp,
    nomearquivo text NOT NULL,
    situacaoenvio integer,
    dtenvio timestamp,
    idexportacaoarquivo bigint,
    mensagemerro text,
    dthoraexecucao timestamp,
    grupoloteexportacaoedi integer,
    empresaloteexportacaoedi integer,
    idloteexportacaoedi bigint,
    idrelatorio bigint,
    idrelatorioupload bigint,
    urllatromi text,
    regerar integer NOT NULL,
    visualizado integer,
    dthoraexecucaoregeracao timestamp,
    situacaoarquivo integer DEFAULT 2,
    CONSTRAINT pk_exportacaodocumento_destino_horario_status PRIMARY KEY (id)
);

CREATE SEQUENCE IF NOT EXISTS public.exportacaodocumento_destino_horario_status_parametro_id_seq;
CREATE TABLE IF NOT EXISTS public.exportacaodocumento_destino_horario_status_parametro
(
    id bigint NOT NULL DEFAULT nextval('public.exportacaodocumento_destino_horario_status_parametro_id_seq'),
    nome text NOT NULL,
    valor text NOT NULL,
    idexportdocdesthorstat bigint NOT NULL,
    CONSTRAINT pk_exportacaodocumento_destino_horario_status_parametro PRIMARY KEY (id)
);

-- fnc_exportacaodocumento_retornar_horarioexecucao(): os horários ativos de hoje já vencidos (horaexecucao até agora), um
-- por destino ativo do documento, que ainda não têm execução registrada em exportacaodocumento_destino_horario_status
-- para esse destino, horário e data/hora de execução.
CREATE OR REPLACE FUNCTION public.fnc_exportacaodocumento_retornar_horarioexecucao()
RETURNS TABLE (idexportacaodocumento bigint, idexportacaodocumentohorario bigint, idexportacaodocumentodestino bigint,
               tipogerador integer, nomearquivo text, datahoraexecucao timestamp, grupo integer, empresa integer,
               filial integer, unidade integer, sequenciacliente integer, sequenciaarquivo bigint,
               sequenciainicialcliente integer, cnpjcpfcodigo varchar, url text, urltipoarquivogerado varchar,
               emailmodoenvioanexo integer, tipoexportacao integer)
LANGUAGE plpgsql
AS $$
BEGIN
    RETURN QUERY
    SELECT d.id, h.id, de.id, d.tipogerador, d.nomearquivo, current_date + h.horaexecucao, d.grupo, d.empresa,
           d.filial, d.unidade, d.sequenciacliente, d.sequenciaarquivo, d.sequenciainicialcliente, d.cnpjcpfcodigo,
           d.url, d.urltipoarquivogerado, de.emailmodoenvioanexo, de.tipo
      FROM public.exportacaodocumento d
      JOIN public.exportacaodocumento_horario h ON h.idexportacaodocumento = d.id AND h.ativoinativo = 1
      JOIN public.exportacaodocumento_destino de ON de.idexportacaodocumento = d.id AND de.ativoinativo = 1
     WHERE d.ativoinativo = 1
       AND h.horaexecucao <= localtime
       AND NOT EXISTS (SELECT 1
                         FROM public.exportacaodocumento_destino_horario_status s
                        WHERE s.idexportacaodocumentodestino = de.id
                          AND s.idexportacaodocumentohorario = h.id
                          AND s.dthoraexecucao = current_date + h.horaexecucao)
     ORDER BY h.horaexecucao, h.id, de.id;
END;
$$;

-- fnc_processa_teste_funcao(documento, horario): executa a função do documento (exportacaodocumento.funcao) com os
-- valores de teste dos parâmetros do horário (exportacaodocumento_horario_parametro.valortestefuncao) num json
-- {nomeparametro: valor}; cada linha de texto devolvida é um arquivo (Sequencia 1, 2, ...). Um erro da função vira uma
-- linha com Erro = true e a mensagem.
CREATE OR REPLACE FUNCTION public.fnc_processa_teste_funcao(p_idexportacaodocumento integer, p_idexportacaodocumentohorario integer)
RETURNS TABLE (erro boolean, mensagem text, conteudoarquivo text, nomearquivo text, sequencia integer)
LANGUAGE plpgsql
AS $$
DECLARE
    v_funcao     text;
    v_nome       text;
    v_parametros json;
BEGIN
    SELECT d.funcao, d.nomearquivo INTO v_funcao, v_nome
      FROM public.exportacaodocumento d
     WHERE d.id = p_idexportacaodocumento;
    IF coalesce(v_funcao, '') = '' THEN
        RETURN QUERY SELECT true, format('Processo Abortado! Função do documento de exportação %s não informada.', p_idexportacaodocumento), NULL::text, NULL::text, NULL::integer;
        RETURN;
    END IF;

    SELECT coalesce(json_object_agg(hp.nomeparametro, hp.valortestefuncao), '{}'::json) INTO v_parametros
      FROM public.exportacaodocumento_horario_parametro hp
     WHERE hp.idexportacaodocumentohorario = p_idexportacaodocumentohorario;

    BEGIN
        RETURN QUERY EXECUTE format('SELECT false, NULL::text, r.c::text, %L::text, (row_number() OVER ())::integer FROM %s($1) AS r(c)', v_nome, v_funcao::regproc)
            USING v_parametros;
    EXCEPTION WHEN others THEN
        RETURN QUERY SELECT true, format('Processo Abortado! Erro na função %s: %s', v_funcao, SQLERRM), NULL::text, NULL::text, NULL::integer;
    END;
END;
$$;
