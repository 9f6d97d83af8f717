-- Exemplo (README): a configuração da instalação apontando para os stand-ins locais (stubs/, porta 5080),
-- uma pessoa no cadastro e a sua integração com o Globus pendente. Não é carregado por criar-banco.sh.
INSERT INTO public.aboutjetclass (versaosistema, releasesistema, subreleasesistema, basehomologacao,
    lcpmanager_url, lcpmanager_integrationkey, urlwspraxiointegra, tokenpraxiointegra, intervaloverificaquerypendente)
VALUES ('1', '0', '0', 2, 'http://127.0.0.1:5080/latromi/web/', 'chave-exemplo',
    'http://127.0.0.1:5080/telnetointegra/', 'token-exemplo', 3);

INSERT INTO public.filial (grupo, empresa, codigo, cnpj, matriz, ativoinativo)
VALUES (1, 1, 1, '11222333000181', 1, 1);

INSERT INTO public.cadastro (codigo, razaosocial, optantesimples, exibirbrowsecadastro, exportaacima50porcento,
    classificacao, tipocontabancaria)
VALUES ('12345678909', 'MARIA DA SILVA', 0, 1, 0, 1, 0);

INSERT INTO manutencao.integracaoglobuscadastropf (grupo, empresa, cnpjcpfcodigo, situacao, dtinc)
VALUES (1, 1, '12345678909', 1, now());
