-- Pagamento eletrônico de frete (PEF): tabelas e funções de Repositorio.Services.IxlaNorWS.PEF (PEF, GPSPamcary, Extratta).
-- Colunas = propriedades das classes de Repositorio.Entidades/src/Repositorios, pelas convenções do 010_tabelas.sql.

CREATE TABLE IF NOT EXISTS public.administradorapef_configuracao
(
    codigo integer NOT NULL,
    ambienteemissaopef integer NOT NULL,
    CONSTRAINT pk_administradorapef_configuracao PRIMARY KEY (codigo)
);


CREATE TABLE IF NOT EXISTS public.administradorapef_urlwebservice
(
    codigo integer NOT NULL,
    operacao integer NOT NULL,
    urlwebserviceproducao text,
    urlwebservicehomologacao text,
    CONSTRAINT pk_administradorapef_urlwebservice PRIMARY KEY (codigo, operacao)
);


CREATE TABLE IF NOT EXISTS public.pais
(
    codigo varchar(3) NOT NULL,
    nome varchar(60),
    CONSTRAINT pk_pais PRIMARY KEY (codigo)
);


CREATE TABLE IF NOT EXISTS public.cidade_parametro
(
    pais varchar(3) NOT NULL,
    uf varchar(3) NOT NULL,
    nome varchar(65) NOT NULL,
    codigoibge integer,
    CONSTRAINT pk_cidade_parametro PRIMARY KEY (pais, uf, nome)
);


CREATE TABLE IF NOT EXISTS public.valepedagio_parametro
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    liberarvalepedagioautomaticamente integer NOT NULL,
    CONSTRAINT pk_valepedagio_parametro PRIMARY KEY (grupo, empresa, filial, unidade)
);


CREATE TABLE IF NOT EXISTS public.contaapagar
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    sequencia integer NOT NULL,
    sequenciapef bigint,
    valor numeric NOT NULL,
    dtvencimento timestamp,
    usuariomark integer,
    tipoparcelapef integer,
    tipocalculopef integer,
    situacaopef integer,
    situacaopefadministradora text,
    CONSTRAINT pk_contaapagar PRIMARY KEY (grupo, empresa, filial, unidade, sequencia)
);


CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    sequencia bigint NOT NULL,
    filial integer NOT NULL,
    unidade integer NOT NULL,
    administradorapef integer,
    idviagemadministradora text,
    documentoviagem text,
    viagem integer NOT NULL,
    veiculo text,
    categoriaveiculo text,
    dtprevisaosaida timestamp NOT NULL,
    dtprevisaochegada timestamp NOT NULL,
    paisorigem text,
    uforigem text,
    cidadeorigem text,
    paisdestino text,
    ufdestino text,
    cidadedestino text,
    valortotalfrete numeric NOT NULL,
    valortotalpedagio numeric NOT NULL,
    roteirizarvalepedagio integer NOT NULL,
    caminhovalepedagio text,
    idavoltavalepedagio integer NOT NULL,
    formapagamentovalepedagio integer NOT NULL,
    cnpjcpfcodigofavorecidoadiantamento text,
    tipofavorecidoadiantamento integer NOT NULL,
    formapagamentoadiantamento integer NOT NULL,
    numerocartaoadiantamento text,
    bancodepositofreteadiantamento integer NOT NULL,
    agenciadepositofreteadiantamento text,
    digitoagenciadepositofreteadiantamento text,
    contadepositofreteadiantamento text,
    tipocontadepositofreteadiantamento integer NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_pagamentoeletronicofrete PRIMARY KEY (grupo, empresa, sequencia)
);


CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete_composicao
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    sequencia bigint NOT NULL,
    item integer NOT NULL,
    tipodocumento integer NOT NULL,
    tipodocumentoviagem integer,
    filial integer,
    unidade integer,
    numero integer,
    seriesigla text,
    cnpjcpfcodigoemissor text,
    cnpjcpfcodigoremetente text,
    cnpjcpfcodigodestinatario text,
    cnpjcpfcodigoconsignatario text,
    peso numeric,
    pesocubado numeric,
    quantidade numeric,
    valormercadoria numeric NOT NULL,
    especiemercadoria text,
    codigonaturezamercadoria text,
    CONSTRAINT pk_pagamentoeletronicofrete_composicao PRIMARY KEY (grupo, empresa, sequencia, item)
);


CREATE TABLE IF NOT EXISTS public.pagamentoeletronicofrete_retorno
(
    grupo integer NOT NULL,
    empresa integer NOT NULL,
    sequencia bigint NOT NULL,
    sequenciaretorno integer NOT NULL,
    operacao integer NOT NULL,
    codigoretornoadministradora text,
    mensagemretornoadministradora text,
    situacao integer NOT NULL,
    dtinc timestamp NOT NULL,
    CONSTRAINT pk_pagamentoeletronicofrete_retorno PRIMARY KEY (grupo, empresa, sequencia, sequenciaretorno)
);


-- ======================================================================
-- fnc_pef_adiantamento_frotapropria_select(grupo, empresa, sequenciapef)
-- O PEF (pagamentoeletronicofrete) com a filial contratante e a matriz, a administradora, o veículo, a rota
-- (códigos IBGE das cidades por cidade_parametro), o vale-pedágio e o favorecido do adiantamento (cadastro).
-- Filial no exterior: UF "EX". Nenhuma linha se o PEF não existe.
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_pef_adiantamento_frotapropria_select(p_grupo integer, p_empresa integer, p_sequenciapef bigint)
RETURNS TABLE (grupo integer, empresa integer, sequenciapef bigint, filial integer, unidade integer, valorfretereferencia numeric,
    cnpjfilialcontratante text, filialcontratanteexterior integer, cnpjfilialmatriz text, cnpjcpfcontratado text, nomecontratado text,
    documentoviagem text, contratantediferentefilial integer, idviagemadministradora text, tipofrotaveiculo integer, codigoadministradora integer,
    veiculo text, dtinclusaopagamentoeletronicofrete timestamp, dtprevisaosaida timestamp, dtprevisaochegada timestamp,
    valortotalfrete numeric, valortotalpedagio numeric, categoriaveiculo text,
    paisorigem text, uforigem text, cidadeorigem text, codigoibgecidadeorigem integer,
    paisdestino text, ufdestino text, cidadedestino text, codigoibgecidadedestino integer,
    viagem integer, caminhovalepedagio text, idavoltavalepedagio integer, formapagamentovalepedagio integer, roteirizarvalepedagio integer,
    cnpjcpfcodigofavorecidoadiantamento text, nomefavorecidoadiantamento text, numerorntrcfavorecidoadiantamento text,
    tipofavorecidoadiantamento integer, numerocartaoadiantamento text, formapagamentoadiantamento integer, tipocontadepositofreteadiantamento integer,
    bancodepositofreteadiantamento integer, agenciadepositofreteadiantamento text, agenciasemdigitodepositofreteadiantamento text,
    digitoagenciadepositofreteadiantamento text, contadepositofreteadiantamento text)
LANGUAGE plpgsql
AS $$
BEGIN
    RETURN QUERY
    SELECT p.grupo, p.empresa, p.sequencia, p.filial, p.unidade, p.valortotalfrete,
           f.cnpj::text, CASE WHEN upper(f.uf) = 'EX' THEN 1 ELSE 0 END,
           coalesce((SELECT m.cnpj FROM public.filial m WHERE m.grupo = p.grupo AND m.empresa = p.empresa AND m.matriz = 1 ORDER BY m.codigo LIMIT 1), f.cnpj)::text,
           p.cnpjcpfcodigofavorecidoadiantamento, c.razaosocial::text,
           p.documentoviagem, CASE WHEN f.matriz = 1 THEN 0 ELSE 1 END, p.idviagemadministradora, 1, coalesce(p.administradorapef, 0),
           p.veiculo, p.dtinc, p.dtprevisaosaida, p.dtprevisaochegada,
           p.valortotalfrete, p.valortotalpedagio, p.categoriaveiculo,
           p.paisorigem, p.uforigem, p.cidadeorigem,
           (SELECT cp.codigoibge FROM public.cidade_parametro cp WHERE cp.pais = p.paisorigem AND cp.uf = p.uforigem AND cp.nome = p.cidadeorigem),
           p.paisdestino, p.ufdestino, p.cidadedestino,
           (SELECT cp.codigoibge FROM public.cidade_parametro cp WHERE cp.pais = p.paisdestino AND cp.uf = p.ufdestino AND cp.nome = p.cidadedestino),
           p.viagem, p.caminhovalepedagio, p.idavoltavalepedagio, p.formapagamentovalepedagio, p.roteirizarvalepedagio,
           p.cnpjcpfcodigofavorecidoadiantamento, c.razaosocial::text, c.numerorntrc::text,
           p.tipofavorecidoadiantamento, p.numerocartaoadiantamento, p.formapagamentoadiantamento, p.tipocontadepositofreteadiantamento,
           p.bancodepositofreteadiantamento, p.agenciadepositofreteadiantamento, p.agenciadepositofreteadiantamento,
           p.digitoagenciadepositofreteadiantamento, p.contadepositofreteadiantamento
      FROM public.pagamentoeletronicofrete p
      LEFT JOIN public.filial f ON f.grupo = p.grupo AND f.empresa = p.empresa AND f.codigo = p.filial
      LEFT JOIN public.cadastro c ON c.codigo = p.cnpjcpfcodigofavorecidoadiantamento
     WHERE p.grupo = p_grupo AND p.empresa = p_empresa AND p.sequencia = p_sequenciapef;
END;
$$;


-- ======================================================================
-- fnc_pef_adiantamento_frotapropria_select_parcelas(grupo, empresa, sequenciapef, tipoparcela)
-- As parcelas (contaapagar) do PEF do tipo de parcela pedido, por vencimento, com a situação interna e a da
-- administradora e o tipo de cálculo (TipoCalculo).
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_pef_adiantamento_frotapropria_select_parcelas(p_grupo integer, p_empresa integer, p_sequenciapef bigint, p_tipoparcela integer)
RETURNS TABLE (grupo integer, empresa integer, filial integer, unidade integer, sequenciacontaapagar integer, sequencialparcela integer,
    valor numeric, dtvencimento timestamp, tipocalculo integer, tipoparcela integer, situacaopefadministradora text, situacaopefinterno integer)
LANGUAGE plpgsql
AS $$
BEGIN
    RETURN QUERY
    SELECT c.grupo, c.empresa, c.filial, c.unidade, c.sequencia,
           (row_number() OVER (ORDER BY c.dtvencimento, c.sequencia))::integer,
           c.valor, c.dtvencimento, coalesce(c.tipocalculopef, 0), c.tipoparcelapef, c.situacaopefadministradora, coalesce(c.situacaopef, 0)
      FROM public.contaapagar c
     WHERE c.grupo = p_grupo AND c.empresa = p_empresa AND c.sequenciapef = p_sequenciapef AND c.tipoparcelapef = p_tipoparcela
     ORDER BY c.dtvencimento, c.sequencia;
END;
$$;


-- ======================================================================
-- fnc_pef_adiantamento_frotapropria_select_documentos(grupo, empresa, sequenciapef)
-- Os documentos de transporte que compõem o PEF (pagamentoeletronicofrete_composicao com tipodocumentoviagem,
-- o TipoDocumento do PEF), com a carga e as partes (remetente, destinatário, consignatário).
-- ======================================================================
CREATE OR REPLACE FUNCTION public.fnc_pef_adiantamento_frotapropria_select_documentos(p_grupo integer, p_empresa integer, p_sequenciapef bigint)
RETURNS TABLE (tipodocumento integer, grupo integer, empresa integer, filial integer, unidade integer, numero integer, sequencialdocumento integer,
    seriesigla text, cnpjcpfcodigoemissor text, cnpjcpfcodigoemissordocumento text, peso numeric, pesocubado numeric, quantidade numeric,
    valormercadoria numeric, especiemercadoria text, codigonaturezamercadoria text,
    cnpjcpfcodigoremetente text, cnpjcpfcodigodestinatario text, cnpjcpfcodigoconsignatario text)
LANGUAGE plpgsql
AS $$
BEGIN
    RETURN QUERY
    SELECT d.tipodocumentoviagem, d.grupo, d.empresa, d.filial, d.unidade, d.numero, d.numero,
           d.seriesigla, d.cnpjcpfcodigoemissor, d.cnpjcpfcodigoemissor, d.peso, d.pesocubado, d.quantidade,
           d.valormercadoria, d.especiemercadoria, d.codigonaturezamercadoria,
           d.cnpjcpfcodigoremetente, d.cnpjcpfcodigodestinatario, d.cnpjcpfcodigoconsignatario
      FROM public.pagamentoeletronicofrete_composicao d
     WHERE d.grupo = p_grupo AND d.empresa = p_empresa AND d.sequencia = p_sequenciapef AND d.tipodocumentoviagem IS NOT NULL
     ORDER BY d.item;
END;
$$;
