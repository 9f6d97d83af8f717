namespace Repositorio.Entidades.Helpers.Enums
{
    /// <summary>Situação de uma pré-nota (pre_notafiscalsimples.status).</summary>
    public enum enuStatusNotaFiscalSimples
    {
        /// <summary>
        /// These values are stored in pre_notafiscalsimples.status; keep the numbers fixed when
        /// adding states.
        /// </summary>
        AguardandoImportacao = 1,
        NotaImportada = 2,
        NotaErro = 3
    }

    /// <summary>Ícone de uma mensagem de retorno (pre_notafiscalsimples_erro.tipo).</summary>
    public enum enuTipoIconeRetorno
    {
        /// <summary>
        /// Only Error exists; other stored numbers cast to undefined enum values rather than
        /// throwing.
        /// </summary>
        Error = 1
    }

    /// <summary>Tela a que se refere uma mensagem de retorno (pre_notafiscalsimples_erro.tipoimportacao).</summary>
    public enum enuNomeTelaRetorno
    {
        NotaFiscalSimples = 1
    }

    /// <summary>Semáforo de uma pré-nota ou nota simples (consumo do veículo).</summary>
    public enum enuSemaforo
    {
        /// <summary>
        /// The members are ordered by severity, so a higher value is a worse consumption reading.
        /// </summary>
        VerdeNormal = 1,
        AmareloAtencao = 2,
        VermelhoCritico = 3
    }

    /// <summary>Tipo de vínculo de cadastro_vinculo_parametrotipodocumento.</summary>
    public enum enuCadVinParamTipoDoc
    {
        Fornecedor = 1
    }

    /// <summary>Tipo de cadastro_vinculo_parametro.</summary>
    public enum enuCadastroVinculoParametro
    {
        Fornecedor = 1
    }

    /// <summary>Regra de duplicidade de empresa_configuracao.checarduplicidadenotafiscalentrada.</summary>
    public enum enuTipoDuplicidade
    {
        DuplicidadeFornecedorModeloNotaSerie = 1,
        DuplicidadeFornecedorModelo = 2
    }

    /// <summary>Tipo de combustível de um produto.</summary>
    public enum enuTipoCombustivel
    {
        /// <summary>
        /// Zero is the enum default, so an unset field reads as NaoIdentificado.
        /// </summary>
        NaoIdentificado = 0
    }

    /// <summary>Valor do EDI CTF usado na nota (empresa_parametro.valorutilizaredictf).</summary>
    public enum enuUtilizarValor
    {
        SemDesconto = 1,
        ComDesconto = 2
    }

    /// <summary>Tipo de importação de uma programação EDI (ediprogramacao.tipoimportacao).</summary>
    public enum enuVerificaArquivoImportar
    {
        Abastecimento = 1,
        Pedagio = 2
    }
}
