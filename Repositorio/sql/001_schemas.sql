-- Schemas usados pelas tabelas e funções dos serviços (public já existe).
--   manutencao: configuração e controle dos serviços (logservico, gerenciamentoservico, licenças, integrações)
--   arquivo:    arquivos de exportação (exportacaoarquivo, preexportacaoarquivo e seus conteúdos)
CREATE SCHEMA IF NOT EXISTS manutencao;
CREATE SCHEMA IF NOT EXISTS arquivo;
