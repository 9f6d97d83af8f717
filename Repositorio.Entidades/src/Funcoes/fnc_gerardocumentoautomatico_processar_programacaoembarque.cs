namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Retorno de fnc_gerardocumentoautomatico_processar_programacaoembarque: a programação de embarque gerada a partir
    /// da coleta de um registro de gerardocumentoautomatico, e em camposadicionais (JSON) o pedido de rotograma.
    /// </summary>
    public class fnc_gerardocumentoautomatico_processar_programacaoembarque
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        /// <summary>
        /// Together with the three fields below, this identifies the generated programação; all
        /// four may be null.
        /// </summary>
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? diferenciadorprogramacaoembarque { get; set; }
        public long? numeroprogramacaoembarque { get; set; }
        /// <summary>
        /// This is raw JSON text; parse it before use.
        /// </summary>
        public string camposadicionais { get; set; }
    }
}
