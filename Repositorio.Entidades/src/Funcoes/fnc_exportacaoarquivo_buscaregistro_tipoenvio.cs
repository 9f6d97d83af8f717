namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Linha de fnc_exportacaoarquivo_buscaregistro_tipoenvio(tipoenvio): um registro de arquivo.exportacaoarquivo pendente de envio.
    /// </summary>
    public class fnc_exportacaoarquivo_buscaregistro_tipoenvio : Repositorios.exportacaoarquivo
    {
    }
}
