/*
 * Nests two enums for EDI import: a field's numeric kind and the operation applied with it.
 */
namespace Repositorio.Entidades.Helpers.Enums
{
    public static class EdiImportacao
    {
        public enum TipoCampo
        {
            Decimal,
            Inteiro
        }

        public enum TipoOperacao
        {
            Substituir,
            Somar,
            Subtrair
        }
    }
}
