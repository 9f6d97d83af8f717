namespace Repositorio.Entidades.Funcoes
{
    /// <summary>Mensagem do bloqueio de hodômetro maior que o de nota posterior (vazia quando não bloqueia).</summary>
    public class fnc_bloqueiokm_maior
    {
        /// <summary>
        /// A block is signalled only through this text; the class has no separate flag.
        /// </summary>
        public string mensagem { get; set; }
    }
}
