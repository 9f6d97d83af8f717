/*
 * Holds a single string named Arquivo, null until set.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_processa_teste_funcao
    {
        public string Arquivo { get; set; }
    }
}
