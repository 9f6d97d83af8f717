/*
 * Wraps a single string whose property name differs from the class name only by the case of its
 * first letter, which C# allows.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class Fnc_redespachocontratadoautomatico_enviaremail
    {
        public string fnc_redespachocontratadoautomatico_enviaremail { get; set; }
    }
}
