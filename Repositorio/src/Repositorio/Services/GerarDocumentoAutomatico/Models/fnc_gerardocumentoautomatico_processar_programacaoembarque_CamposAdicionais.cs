namespace Repositorio.Services.GerarDocumentoAutomatico.Models
{
    /// <summary>
    /// Campos adicionais (JSON) de fnc_gerardocumentoautomatico_processar_programacaoembarque: o rotograma a calcular
    /// para a programação de embarque (chave grupo, empresa, veículo e sequência) e se as entregas devem ser roteirizadas.
    /// </summary>
    public class fnc_gerardocumentoautomatico_processar_programacaoembarque_CamposAdicionais
    {
        /// <summary>
        /// All fields are nullable, so keys absent from the JSON stay null. veiculorotograma is the
        /// only text part of the rotograma key.
        /// </summary>
        public bool? calcularrotograma { get; set; }
        public bool? roteirizarrotograma { get; set; }
        public int? gruporotograma { get; set; }
        public int? empresarotograma { get; set; }
        public string veiculorotograma { get; set; }
        public int? sequenciarotograma { get; set; }
    }
}
