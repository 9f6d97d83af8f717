/*
 * Wraps one string whose property name differs from the class name only by case.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class Fnc_redespachocontratado_enviaremail
    {
        public string fnc_redespachocontratado_enviaremail { get; set; }
    }
}
