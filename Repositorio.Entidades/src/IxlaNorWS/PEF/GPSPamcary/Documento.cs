namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Documento de um favorecido (CPF/CNPJ, RG, RNTRC).
    /// </summary>
    public class Documento
    {
        /// <summary>
        /// uf is free text, not a TUf. A tipo left unset is 0, which is not a member.
        /// </summary>
        public string numero { get; set; }
        public TipoDocumentoPessoa tipo { get; set; }
        public string uf { get; set; }
    }
}
