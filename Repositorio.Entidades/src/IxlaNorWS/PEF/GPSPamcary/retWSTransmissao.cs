namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Resultado de uma transmissão HTTP; o mesmo que o RetornoWSTransmissao da IntechLog.
    /// </summary>
    public class retWSTransmissao : Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.RetornoWSTransmissao
    {
    }
}
