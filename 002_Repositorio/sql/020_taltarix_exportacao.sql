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
-- do tipo dado (1 = e-mail, 2 = FTP/FTPS, 3 = diretório): não bloqueados (bloqueado <> 1), que não são filhos de outro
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
