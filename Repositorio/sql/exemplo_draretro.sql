-- Exemplo (README) do IDEEService, carregado depois de exemplo.sql: o endereço do IxlaNorWS, uma programação de embarque
-- pendente de envio ao IntechLog e a integração da filial 1/1/1 com a MultiCTe (versão 2: os CT-e do dia, senha "tk").
-- Não é carregado por criar-banco.sh.
UPDATE public.aboutjetclass SET urlwsimpressao = 'http://127.0.0.1:5080/ixlanorws';

INSERT INTO manutencao.integracaointechlog_programacaoembarque (id, grupo, empresa, diferenciadornumero, numero, situacao,
    dtinc, qtdtentativatransmissao)
VALUES (7, 1, 1, 1, 70, 1, now(), 0);

INSERT INTO manutencao.integracaoxmlemitidoterceiro_xml (id, grupo, empresa, filial, tipointegracao, senha, ambienteemissao,
    somentedocumentonaoconsultadohbsis, consultardataespecifica, dtdataespecifica, importarxml, urlwebserviceproducao, versao,
    ativo, dtinc, importaxmlcte, importaxmlmdfe)
VALUES (1, 1, 1, 1, 1, 'tk', 1, 2, 2, NULL, 1, 'http://127.0.0.1:5080/multicte/CTe.svc/definitions?singlewsdl', 2, 1, now(), 1, 2);
