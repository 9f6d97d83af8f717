/*
 * Holds two flags, erro and abortar, both false by default, a message, a nullable seven-part
 * document key, its chaveacesso and camposAdicionais text, the only camel-cased name here.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_xmlemissaonotafiscalentrada_processar_vinculoedi
    {
        public bool erro { get; set; }
        public bool abortar { get; set; }
        public string mensagem { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? diferenciadornumero { get; set; }
        public int? serie { get; set; }
        public int? numero { get; set; }
        public string chaveacesso { get; set; }
        public string camposAdicionais { get; set; }
    }
}
