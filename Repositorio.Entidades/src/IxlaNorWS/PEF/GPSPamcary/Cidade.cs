namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Cidade, pelo código IBGE ou pelo nome.
    /// </summary>
    public class Cidade : Local
    {
        /// <summary>
        /// ibge is nullable, so a city can be given by nome alone.
        /// </summary>
        public int? ibge { get; set; }
    }
}
