-- Funções chamadas pelos serviços (Repositorio.DAL.Funcoes.<nome>Funcao). Cada uma devolve as colunas da
-- classe de mesmo nome em Repositorio.Entidades.Funcoes. As que devolvem (erro, mensagem) nunca lançam
-- exceção: o erro volta em erro = true com a mensagem.


-- ======================================================================
-- fnc_usuario_processar_login(json)
-- Grava uma sessão de usuário do Latromi LCP Manager (TaltaRix.ProcessarLatromiLogins), o JSON de
-- retUserSessions: {"username", "sessionid", "app", "starttime", "endtime"}, datas "yyyy-MM-ddTHH:mm:ss"
-- (endtime nulo enquanto a sessão está aberta). Inclui a sessão em manutencao.usuario_login ou, se o
-- sessionid já existe, atualiza-a com o que o Latromi informa agora.
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_usuario_processar_login(p_json json)
RETURNS TABLE (erro boolean, mensagem text)
LANGUAGE plpgsql
AS $$
DECLARE
    v_usuario    text;
    v_idsessao   text;
    v_aplicativo integer;
    v_inicio     timestamp;
    v_fim        timestamp;
    v_texto      text;
BEGIN
    IF p_json IS NULL OR json_typeof(p_json) <> 'object' THEN
        RETURN QUERY SELECT true, 'Sessão não informada (JSON de objeto esperado).'::text;
        RETURN;
    END IF;

    v_usuario  := nullif(trim(p_json->>'username'), '');
    v_idsessao := nullif(trim(p_json->>'sessionid'), '');
    IF v_usuario IS NULL THEN
        RETURN QUERY SELECT true, format('Sessão %s sem username.', coalesce(v_idsessao, '(sem sessionid)'));
        RETURN;
    END IF;
    IF v_idsessao IS NULL THEN
        RETURN QUERY SELECT true, format('Sessão do usuário %s sem sessionid.', v_usuario);
        RETURN;
    END IF;

    BEGIN
        v_aplicativo := coalesce((p_json->>'app')::integer, 0);
    EXCEPTION WHEN others THEN
        RETURN QUERY SELECT true, format('Sessão %s: app inválido (%s).', v_idsessao, p_json->>'app');
        RETURN;
    END;

    v_texto := p_json->>'starttime';
    IF v_texto IS NULL OR v_texto !~ '^\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}$' THEN
        RETURN QUERY SELECT true, format('Sessão %s: starttime inválido (%s), esperado yyyy-MM-ddTHH:mm:ss.', v_idsessao, coalesce(v_texto, 'nulo'));
        RETURN;
    END IF;
    BEGIN
        v_inicio := v_texto::timestamp;
    EXCEPTION WHEN others THEN
        RETURN QUERY SELECT true, format('Sessão %s: starttime inválido (%s).', v_idsessao, v_texto);
        RETURN;
    END;

    v_texto := p_json->>'endtime';
    IF v_texto IS NOT NULL THEN
        IF v_texto !~ '^\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}$' THEN
            RETURN QUERY SELECT true, format('Sessão %s: endtime inválido (%s), esperado yyyy-MM-ddTHH:mm:ss.', v_idsessao, v_texto);
            RETURN;
        END IF;
        BEGIN
            v_fim := v_texto::timestamp;
        EXCEPTION WHEN others THEN
            RETURN QUERY SELECT true, format('Sessão %s: endtime inválido (%s).', v_idsessao, v_texto);
            RETURN;
        END;
        IF v_fim < v_inicio THEN
            RETURN QUERY SELECT true, format('Sessão %s: endtime (%s) anterior ao starttime (%s).', v_idsessao, v_fim, v_inicio);
            RETURN;
        END IF;
    END IF;

    BEGIN
        UPDATE manutencao.usuario_login
           SET usuario = v_usuario,
               aplicativo = v_aplicativo,
               dtinicio = v_inicio,
               dtfim = v_fim,
               encerradaautomaticamente = 2,
               dtalt = localtimestamp
         WHERE idsessao = v_idsessao;

        IF FOUND THEN
            RETURN QUERY SELECT false, format('Sessão %s do usuário %s atualizada.', v_idsessao, v_usuario);
        ELSE
            INSERT INTO manutencao.usuario_login (idsessao, usuario, aplicativo, dtinicio, dtfim, encerradaautomaticamente, dtinc)
            VALUES (v_idsessao, v_usuario, v_aplicativo, v_inicio, v_fim, 2, localtimestamp);
            RETURN QUERY SELECT false, format('Sessão %s do usuário %s incluída.', v_idsessao, v_usuario);
        END IF;
    EXCEPTION WHEN others THEN
        RETURN QUERY SELECT true, format('Sessão %s: %s', v_idsessao, SQLERRM);
    END;
END;
$$;


-- ======================================================================
-- fnc_usuario_processar_sessao(timestamp)
-- Chamada após gravar as sessões do dia. O Latromi só é consultado pelas sessões do dia corrente
-- (start = end = hoje), então uma sessão de um dia anterior que ficou sem fim nunca mais recebe o seu
-- endtime. Regra: toda sessão aberta (dtfim nulo) iniciada antes do dia de p_datahora é encerrada em
-- p_datahora (o momento da verificação), com encerradaautomaticamente = 1. As sessões abertas do próprio
-- dia ficam como estão. Se o Latromi depois informar a sessão, fnc_usuario_processar_login a atualiza.
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_usuario_processar_sessao(p_datahora timestamp)
RETURNS TABLE (erro boolean, mensagem text)
LANGUAGE plpgsql
AS $$
DECLARE
    v_quantidade integer;
BEGIN
    IF p_datahora IS NULL THEN
        RETURN QUERY SELECT true, 'Data e hora da verificação não informada.'::text;
        RETURN;
    END IF;

    BEGIN
        UPDATE manutencao.usuario_login
           SET dtfim = p_datahora,
               encerradaautomaticamente = 1,
               dtalt = localtimestamp
         WHERE dtfim IS NULL
           AND dtinicio < date_trunc('day', p_datahora);
        GET DIAGNOSTICS v_quantidade = ROW_COUNT;

        RETURN QUERY SELECT false, format('%s sessão(ões) de dias anteriores encerrada(s) em %s.', v_quantidade, to_char(p_datahora, 'DD/MM/YYYY HH24:MI:SS'));
    EXCEPTION WHEN others THEN
        RETURN QUERY SELECT true, SQLERRM;
    END;
END;
$$;


-- ======================================================================
-- fnc_integracaoglobuscadastropf_processar()
-- As pessoas pendentes de envio ao cadastro de pessoas do Globus: as linhas de
-- manutencao.integracaoglobuscadastropf com situacao = 1 (1 = pendente, 2 = integrado, 3 = erro; o
-- serviço grava 2 ou 3), com os dados do cadastro:
--   cadastro (codigo = cnpjcpfcodigo): nome = razaosocial, apelido = nomefantasia, nascimento, sexo,
--     estado civil, endereço, telefone (fone, senão celular), e-mail;
--   cadastro_continua: codigonacionalidade = nascionalidade;
--   cadastro_vinculo da pessoa no grupo/empresa (o vínculo de funcionário ativo primeiro, depois o menor vínculo)
--   e o seu cadastro_vinculo_funcionarioparametro: matricula = codigoexternofolha (senão codigocracha),
--     tipocolaborador = tipocontrato, jornadadiaria = horastrabalhomes / 30 dias, em minutos (220 h -> 440);
--   cnpj = CNPJ da filial em que a pessoa está alocada, senão o da matriz do grupo/empresa.
-- Descrições: estado civil pela tabela do eSocial (1 solteiro, 2 casado, 3 divorciado, 4 separado,
-- 5 viúvo); nacionalidade pela RAIS (10 brasileira, 20 naturalizada, outro código = estrangeira).
-- Dados ausentes voltam nulos: a pessoa é devolvida mesmo sem cadastro.
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_integracaoglobuscadastropf_processar()
RETURNS TABLE (
    id bigint,
    grupo integer,
    empresa integer,
    cnpjcpfcodigo varchar,
    matricula varchar,
    tipocolaborador integer,
    nome varchar,
    apelido varchar,
    datanascimento timestamp,
    ufnascimento varchar,
    municipionascimento varchar,
    sexo integer,
    codigonacionalidade integer,
    descricaonacionalidade varchar,
    codigoestadocivil integer,
    descricaoestadocivil varchar,
    endereco varchar,
    numero varchar,
    bairro varchar,
    cidade varchar,
    complemento varchar,
    uf varchar,
    telefone varchar,
    email varchar,
    cep integer,
    jornadadiaria integer,
    cnpj varchar
)
LANGUAGE plpgsql
AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY
    SELECT i.id,
           i.grupo,
           i.empresa,
           i.cnpjcpfcodigo,
           coalesce(fp.codigoexternofolha, fp.codigocracha),
           fp.tipocontrato,
           c.razaosocial,
           c.nomefantasia,
           c.dtnascimento,
           c.ufnaturalidade,
           c.cidadenaturalidade,
           c.sexo,
           cc.nascionalidade,
           (CASE WHEN cc.nascionalidade IS NULL THEN NULL
                 WHEN cc.nascionalidade = 10 THEN 'BRASILEIRA'
                 WHEN cc.nascionalidade = 20 THEN 'NATURALIZADA BRASILEIRA'
                 ELSE 'ESTRANGEIRA' END)::varchar,
           c.estadocivil,
           (CASE c.estadocivil
                 WHEN 1 THEN 'SOLTEIRO'
                 WHEN 2 THEN 'CASADO'
                 WHEN 3 THEN 'DIVORCIADO'
                 WHEN 4 THEN 'SEPARADO'
                 WHEN 5 THEN 'VIUVO' END)::varchar,
           c.endereco,
           c.numero::varchar,
           c.bairro,
           c.cidade,
           c.complemento,
           c.uf,
           coalesce(c.fone, c.celular),
           c.email,
           c.cep,
           (fp.horastrabalhomes * 60 / 30),
           coalesce(fa.cnpj, fm.cnpj)
      FROM manutencao.integracaoglobuscadastropf i
      LEFT JOIN public.cadastro c ON c.codigo = i.cnpjcpfcodigo
      LEFT JOIN public.cadastro_continua cc ON cc.cnpjcpfcodigo = i.cnpjcpfcodigo
      LEFT JOIN LATERAL (SELECT v.vinculo, v.filialalocado
                           FROM public.cadastro_vinculo v
                          WHERE v.grupo = i.grupo
                            AND v.empresa = i.empresa
                            AND v.cnpjcpfcodigo = i.cnpjcpfcodigo
                          ORDER BY (v.funcionario = 1) DESC, (coalesce(v.ativoinativo, 1) = 1) DESC, v.vinculo
                          LIMIT 1) v ON true
      LEFT JOIN public.cadastro_vinculo_funcionarioparametro fp
             ON fp.grupo = i.grupo AND fp.empresa = i.empresa AND fp.cnpjcpfcodigo = i.cnpjcpfcodigo AND fp.vinculo = v.vinculo
      LEFT JOIN public.filial fa
             ON fa.grupo = i.grupo AND fa.empresa = i.empresa AND fa.codigo = v.filialalocado
      LEFT JOIN LATERAL (SELECT f.cnpj
                           FROM public.filial f
                          WHERE f.grupo = i.grupo AND f.empresa = i.empresa AND f.matriz = 1
                          ORDER BY f.codigo
                          LIMIT 1) fm ON true
     WHERE i.situacao = 1
     ORDER BY i.id;
END;
$$;


-- ======================================================================
-- fnc_exportacaoarquivo_processar_removerarquivo(acao, dias)
-- Remove o conteúdo dos arquivos guardados há mais de p_dias dias (TaltaRix.enumAcaoRemoverArquivo):
--   1 = arquivos (exportacaoarquivo_arquivobinario) das exportações enviadas com sucesso
--       (exportacaoarquivo.situacao = 2), pela data de envio da exportação (senão a de inclusão do arquivo);
--   2 = arquivos (exportacaoarquivo_arquivobinario) das exportações com erro (exportacaoarquivo.situacao = 3),
--       pela data de inclusão do arquivo;
--   3 = arquivos (preexportacaoarquivo_composicao_arquivo) das composições com erro
--       (preexportacaoarquivo_composicao.situacao = 3), pela data de inclusão do arquivo.
-- "Remover" é anular conteudoarquivo (a única coluna anulável que guarda o arquivo; nome, extensão e tamanho
-- ficam como registro do que foi exportado), não excluir a linha. p_dias deve ser >= 1.
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_exportacaoarquivo_processar_removerarquivo(p_acao integer, p_dias integer)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text)
LANGUAGE plpgsql
AS $$
DECLARE
    v_limite     timestamp;
    v_quantidade integer := 0;
    v_mensagem   text;
    v_detalhe    text;
    v_contexto   text;
BEGIN
    IF p_acao IS NULL OR p_acao NOT IN (1, 2, 3) THEN
        RETURN QUERY SELECT true, format('Ação de remoção de arquivo inválida (%s).', coalesce(p_acao::text, 'nula')), NULL::text;
        RETURN;
    END IF;
    IF p_dias IS NULL OR p_dias < 1 THEN
        RETURN QUERY SELECT true, format('Quantidade de dias para remoção de arquivo inválida (%s).', coalesce(p_dias::text, 'nula')), NULL::text;
        RETURN;
    END IF;

    v_limite := localtimestamp - p_dias * interval '1 day';

    BEGIN
        IF p_acao = 1 THEN
            UPDATE arquivo.exportacaoarquivo_arquivobinario ab
               SET conteudoarquivo = NULL,
                   dtalt = localtimestamp
              FROM arquivo.exportacaoarquivo ea
             WHERE ea.id = ab.idexportacaoarquivo
               AND ea.situacao = 2
               AND ab.conteudoarquivo IS NOT NULL
               AND coalesce(ea.dtenvio, ab.dtinc) < v_limite;
        ELSIF p_acao = 2 THEN
            UPDATE arquivo.exportacaoarquivo_arquivobinario ab
               SET conteudoarquivo = NULL,
                   dtalt = localtimestamp
              FROM arquivo.exportacaoarquivo ea
             WHERE ea.id = ab.idexportacaoarquivo
               AND ea.situacao = 3
               AND ab.conteudoarquivo IS NOT NULL
               AND ab.dtinc < v_limite;
        ELSE
            UPDATE arquivo.preexportacaoarquivo_composicao_arquivo ca
               SET conteudoarquivo = NULL
              FROM arquivo.preexportacaoarquivo_composicao pc
             WHERE pc.id = ca.idpreexportacaoarquivocomp
               AND pc.situacao = 3
               AND ca.conteudoarquivo IS NOT NULL
               AND ca.dtinc < v_limite;
        END IF;
        GET DIAGNOSTICS v_quantidade = ROW_COUNT;

        RETURN QUERY SELECT false, format('Ação %s: conteúdo de %s arquivo(s) anterior(es) a %s removido.', p_acao, v_quantidade, to_char(v_limite, 'DD/MM/YYYY HH24:MI:SS')), NULL::text;
    EXCEPTION WHEN others THEN
        GET STACKED DIAGNOSTICS v_mensagem = MESSAGE_TEXT,
                                v_detalhe = PG_EXCEPTION_DETAIL,
                                v_contexto = PG_EXCEPTION_CONTEXT;
        RETURN QUERY SELECT true,
                            format('Ação %s: %s', p_acao, v_mensagem),
                            concat_ws(E'\n', nullif(v_detalhe, ''), v_contexto);
    END;
END;
$$;
