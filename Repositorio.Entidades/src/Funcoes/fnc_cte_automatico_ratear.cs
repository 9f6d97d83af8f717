namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Uma linha de fnc_cte_automatico_ratear: um documento gerado pelo rateio do recibo (tipodocumento 6 CT-e,
    /// 8 recibo, 10 nota fiscal de serviço) com a sua chave, ou um erro (efetuarrollback: desfazer a transação).
    /// </summary>
    public class fnc_cte_automatico_ratear
    {
        public bool erro { get; set; }
        /// <summary>
        /// This is separate from erro, so an error row does not by itself imply a rollback.
        /// </summary>
        public bool efetuarrollback { get; set; }
        public string mensagem { get; set; }
        public int tipolog { get; set; }
        /// <summary>
        /// With grupo through numero, this picks the generated document and forms its key.
        /// </summary>
        public int tipodocumento { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int diferenciadornumero { get; set; }
        public int serie { get; set; }
        public int numero { get; set; }
    }
}
