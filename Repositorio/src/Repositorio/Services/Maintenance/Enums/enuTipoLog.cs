namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Tipo de um registro de log (coluna tipolog de manutencao.logservico).
    /// Os membros Error, Erro e ERRO são distintos (o C# diferencia maiúsculas), cada um com o seu valor;
    /// LogIncluir trata os três, Excecao e Critico como erro.
    /// </summary>
    public enum enuTipoLog
    {
        #region Gravidade básica
        /// <summary>Erro (chave logError).</summary>
        Error = 1,
        /// <summary>Aviso (chave logWarning).</summary>
        Warning = 2,
        /// <summary>Informação (chave logDebug).</summary>
        Info = 3,
        /// <summary>Depuração (chave logDebug).</summary>
        Debug = 4,
        /// <summary>Comando SQL registrado por LogIncluir.GravaLog (chave logSQL).</summary>
        SQL = 5,
        #endregion Gravidade básica

        #region Gerais
        /// <summary>Geral: com exceção conta como erro (logError), sem exceção como informação (logDebug).</summary>
        GERAL = 6,
        /// <summary>Evento de negócio (mudança de situação de um registro): informação (logDebug).</summary>
        Evento = 7,
        #endregion Gerais

        #region Erros
        /// <summary>Erro (chave logError).</summary>
        Erro = 11,
        /// <summary>Erro (chave logError).</summary>
        ERRO = 12,
        /// <summary>Exceção (chave logError).</summary>
        Excecao = 13,
        /// <summary>Erro crítico (chave logError).</summary>
        Critico = 14,
        #endregion Erros

        #region Alertas
        /// <summary>Alerta (chave logWarning).</summary>
        Alerta = 21
        #endregion Alertas
    }
}
