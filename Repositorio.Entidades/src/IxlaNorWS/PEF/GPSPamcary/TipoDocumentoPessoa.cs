/*
 * Person document type: CPF, CNPJ, RG, or ANTT for an independent carrier or a company.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum TipoDocumentoPessoa
    {
        CPF = 1,
        CNPJ = 2,
        RG = 3,
        ANTT_AUTONOMO = 4,
        ANTT_EMPRESA = 5
    }
}
