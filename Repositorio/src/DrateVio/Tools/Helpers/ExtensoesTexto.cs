namespace DrateVio.Tools.Helpers
{
    public static class ExtensoesTexto
    {
        #region LPad
        /// <summary>
        /// O texto completado à esquerda com pCaractere até pTamanho caracteres (null continua null).
        /// </summary>
        public static string LPad(this string pTexto, int pTamanho, char pCaractere)
        {
            // PadLeft never truncates: "7" with size 3 becomes "007", while "12345" stays "12345".
            return pTexto == null ? null : pTexto.PadLeft(pTamanho, pCaractere);
        }
        #endregion LPad
    }
}
