namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Resultado de fnc_define_horariolocal: data e hora local da filial, no formato pedido.
    /// </summary>
    public class fnc_define_horariolocal
    {
        /// <summary>
        /// This is a string, not a DateTime; its layout depends on the format requested.
        /// </summary>
        public string horariolocal { get; set; }
    }
}
