-- Exemplo (README): um adiantamento de frota própria (PEF 10) da administradora 50 (GPS Pamcary, homologação no
-- stand-in local, porta 5080) com uma parcela e um CT-e, e a administradora 176 (Extratta). Não é carregado por criar-banco.sh.
INSERT INTO public.filial (grupo, empresa, codigo, cnpj, uf, matriz) VALUES (1, 1, 1, '11222333000181', 'SP', 1);
INSERT INTO public.cadastro (codigo, razaosocial, tipo, pais, uf, cidade, endereco, numero, cep, numerorntrc, optantesimples, exibirbrowsecadastro, exportaacima50porcento, classificacao, tipocontabancaria)
VALUES ('12345678909', 'JOSE MOTORISTA', 1, 'BRA', 'SP', 'CAMPINAS', 'RUA A', 10, 13000000, '12345678', 0, 1, 0, 1, 0);
INSERT INTO public.pais (codigo, nome) VALUES ('BRA', 'BRASIL');
INSERT INTO public.cidade_parametro (pais, uf, nome, codigoibge) VALUES ('BRA', 'SP', 'CAMPINAS', 3509502), ('BRA', 'RJ', 'RIO DE JANEIRO', 3304557);
INSERT INTO public.valepedagio_parametro (grupo, empresa, filial, unidade, liberarvalepedagioautomaticamente) VALUES (1, 1, 1, 1, 1);
INSERT INTO public.administradorapef_configuracao (codigo, ambienteemissaopef) VALUES (50, 2), (176, 2);
INSERT INTO public.administradorapef_urlwebservice (codigo, operacao, urlwebserviceproducao, urlwebservicehomologacao)
VALUES (50, 1, null, 'http://127.0.0.1:5080/gpspamcary/'), (176, 1, null, 'http://127.0.0.1:5080/extratta/');
INSERT INTO public.pagamentoeletronicofrete (grupo, empresa, sequencia, filial, unidade, administradorapef, documentoviagem, viagem, veiculo, categoriaveiculo,
    dtprevisaosaida, dtprevisaochegada, paisorigem, uforigem, cidadeorigem, paisdestino, ufdestino, cidadedestino, valortotalfrete, valortotalpedagio,
    roteirizarvalepedagio, idavoltavalepedagio, formapagamentovalepedagio, cnpjcpfcodigofavorecidoadiantamento, tipofavorecidoadiantamento,
    formapagamentoadiantamento, numerocartaoadiantamento, bancodepositofreteadiantamento, tipocontadepositofreteadiantamento, dtinc)
VALUES (1, 1, 10, 1, 1, 50, 'CTE-77', 1, 'ABC1D23', '7', now(), now() + interval '1 day', 'BRA', 'SP', 'CAMPINAS', 'BRA', 'RJ', 'RIO DE JANEIRO', 3000, 0,
    0, 0, 1, '12345678909', 1, 1, '4198070000000001', 0, 1, now());
INSERT INTO public.pagamentoeletronicofrete_composicao (grupo, empresa, sequencia, item, tipodocumento, tipodocumentoviagem, filial, unidade, numero, valormercadoria)
VALUES (1, 1, 10, 1, 51, 0, 1, 1, 77, 50000);
INSERT INTO public.contaapagar (grupo, empresa, filial, unidade, sequencia, sequenciapef, valor, dtvencimento, usuariomark, tipoparcelapef, tipocalculopef, situacaopef)
VALUES (1, 1, 1, 1, 5, 10, 1200, now(), 7, 1, 1, 1);
