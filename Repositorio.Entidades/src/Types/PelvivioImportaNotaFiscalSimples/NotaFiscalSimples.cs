using Repositorio.Entidades.Repositorios;

namespace Repositorio.Entidades.Types.PelvivioImportaNotaFiscalSimples
{
    /// <summary>Nota fiscal simples de um abastecimento externo (EDI CTF, posto ou pedágio).</summary>
    public class Ctf : notafiscalsimples
    {
    }

    /// <summary>Nota fiscal simples de um abastecimento interno (bomba própria).</summary>
    public class AbastecimentoInterno : notafiscalsimples
    {
    }

    /// <summary>Item de uma nota Ctf.</summary>
    public class Ctf_Item : notafiscalsimples_item
    {
    }

    /// <summary>Item de uma nota AbastecimentoInterno.</summary>
    public class AbastecimentoInterno_Item : notafiscalsimples_item
    {
    }

    /// <summary>Agrupamento contábil de um produto (produto_agrupamento).</summary>
    public class RetornoBuscaProduto
    {
        /// <summary>
        /// Every field is nullable, so a missing value reads as null, not 0. Check each one before
        /// use.
        /// </summary>
        public int? grupoproduto { get; set; }
        public int? subgruproduto { get; set; }
        public int? reduzido { get; set; }
        public int? centrocusto { get; set; }
        public int? basepara { get; set; }
    }

    /// <summary>
    /// Bloqueio contábil de uma pré-nota: "S" quando a data de emissão cai no período contábil fechado da empresa,
    /// em que só um usuário com o acesso especial (que a importação não tem) poderia incluir o documento; "N" fora dele.
    /// </summary>
    public class RetornoVerificaBloqueioContabilidade
    {
        /// <summary>
        /// A text flag, "S" or "N", not a bool; compare it as a string.
        /// </summary>
        public string UsuarioPossuiAcessoEspecialDocumentoParaAlterarIgnorandoBloqueioContabilidade { get; set; }
        public string mensagem { get; set; }
    }
}
