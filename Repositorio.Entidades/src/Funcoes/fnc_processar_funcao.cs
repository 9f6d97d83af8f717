/*
 * Carries Erro and Mensagem plus ConteudoArquivo and NomeArquivo strings and an optional
 * Sequencia, all Pascal-cased.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_processar_funcao
    {
        public bool Erro { get; set; }
        public string Mensagem { get; set; }
        public string ConteudoArquivo { get; set; }
        public string NomeArquivo { get; set; }
        public int? Sequencia { get; set; }
    }
}
