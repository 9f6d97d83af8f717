-- Exemplo da geração automática da programação de embarque (GerarDocumentoAutomatico): uma coleta com veículo e
-- coordenadas, o registro pendente de gerardocumentoautomatico que a aponta, e a empresa calculando rotograma com os
-- serviços de otimização de entregas e de cerca eletrônica dos stand-ins. Colunas obrigatórias não informadas = 0.
INSERT INTO public.coleta
SELECT (jsonb_populate_record(NULL::public.coleta,
        (SELECT jsonb_object_agg(column_name, 0) FROM information_schema.columns
          WHERE table_schema = 'public' AND table_name = 'coleta' AND is_nullable = 'NO')
        || '{"grupo":1,"empresa":1,"filial":1,"unidade":1,"diferenciadornumero":1,"serie":1,"numero":55,"veiculo":"ABC1234",
             "remetente":"11111111000191","destinatario":"22222222000191","peso":1200,"latitudeorigem":-23.55,
             "longitudeorigem":-46.63,"latitudedestino":-22.90,"longitudedestino":-47.06}'::jsonb)).*;

INSERT INTO manutencao.gerardocumentoautomatico
SELECT (jsonb_populate_record(NULL::manutencao.gerardocumentoautomatico,
        (SELECT jsonb_object_agg(column_name, 0) FROM information_schema.columns
          WHERE table_schema = 'manutencao' AND table_name = 'gerardocumentoautomatico' AND is_nullable = 'NO')
        || jsonb_build_object('sequencia', 10, 'tipodocumento', 1, 'grupo', 1, 'empresa', 1, 'filial', 1, 'unidade', 1,
                              'diferenciadornumero', 1, 'serie', 1, 'numero', 55, 'usuariocodigoemissor', 7,
                              'dtinc', now(), 'gerarprogramacaoembarque', 1))).*;

INSERT INTO public.rotograma_parametro VALUES
    (1, 1, 1, 1, 'http://127.0.0.1:5080/roteirizacao/otimizar', 'http://127.0.0.1:5080/cercaeletronica/cerca');
