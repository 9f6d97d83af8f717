namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// País ou estado, pelo nome.
    /// </summary>
    public class Local
    {
        /// <summary>
        /// It is the base of Cidade and carries only a name.
        /// </summary>
        public string nome { get; set; }
    }
}
