-- Exemplo (README): uma programação EDI de abastecimento (EDI 2000) lendo /tmp/nfsimples/origem, com os parâmetros,
-- o posto, o veículo, o motorista e o produto que a importação e o processamento pedem. Não é carregado por criar-banco.sh.
INSERT INTO public.ediprogramacao (sequencia, grupo, empresa, filial, unidade, descricao, tipoimportacao, cnpjcpfcodigo, codigoedi,
    origemimportacao, diretorioorigemimportacao, diretoriodestino, diretoriobackup, ativoinativo, usuarioimportacao, removercabecalho)
VALUES (1, 1, 1, 1, 1, 'CTF abastecimento', 1, '99888777000166', 2000, 1,
    '/tmp/nfsimples/origem', '/tmp/nfsimples/destino', '/tmp/nfsimples/backup', 1, 7, 0);
INSERT INTO public.unidade_parametro VALUES (1, 1, 1, 1, 40, 3, 5);
INSERT INTO public.empresa_parametro (grupo, empresa, tipodocumento, buscarmotorista, utilizarcentrocustoedictf, valorutilizaredictf, reduzido1)
VALUES (1, 1, 40, 1, 1, 1, 2101);
INSERT INTO public.cadastro_vinculo_parametro VALUES (1, 1, '99888777000166', 1, 30);
INSERT INTO public.cadastro_vinculo_parametrotipodocumento VALUES (1, 1, '99888777000166', 1, 40, 2, NULL, NULL, NULL, NULL, NULL, NULL);
INSERT INTO public.cadastro (codigo, razaosocial, optantesimples, exibirbrowsecadastro, exportaacima50porcento, classificacao, tipocontabancaria)
VALUES ('11222333000181', 'POSTO DA ESTRADA', 0, 1, 0, 1, 0);
INSERT INTO public.veiculo (placa, tipoveiculo, tipofrota, filial, centrocusto, mediaconsumofabrica, hodometro)
VALUES ('ABC1234', 'CAV', 1, 1, 55, 2.2, 151840);
INSERT INTO public.veiculo_motorista VALUES (1, 1, 'ABC1234', '12345678909', now());
INSERT INTO public.produto_clifor_fornecedor VALUES (1, 1, '99888777000166', 'DS10', 800);
INSERT INTO public.produto_agrupamento VALUES (1, 1, 800, 8, 81, 3300, NULL, 1);
INSERT INTO public.planoconta_habilitado_centrocusto VALUES (1, 1, 3300, 55);
