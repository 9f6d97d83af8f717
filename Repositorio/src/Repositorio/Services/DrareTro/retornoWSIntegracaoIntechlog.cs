// Retorno das chamadas ao serviço IntegracaoIntechLog do IxlaNorWS (ConsultarImportarDocumento.cs): é a classe
// retornoWS das entidades do IntegracaoIntechLog, com o nome que o serviço usa.
global using retornoWSIntegracaoIntechlog = Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.retornoWS;
