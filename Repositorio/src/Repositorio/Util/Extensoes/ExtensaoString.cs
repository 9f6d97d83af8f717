using System;
using System.Collections.Generic;

namespace Repositorio.Util
{
    public static class ExtensaoString
    {
        #region GetSubStrings
        /// <summary>
        /// Retorna, na ordem em que aparecem, os trechos do texto entre cada marcador de início e o
        /// marcador de fim seguinte (sem os marcadores). Um início sem fim depois dele é ignorado.
        /// </summary>
        public static IEnumerable<string> GetSubStrings(this string pTexto, string pInicio, string pFim)
        {
            // A null or empty text or marker yields no items.
            if (string.IsNullOrEmpty(pTexto) || string.IsNullOrEmpty(pInicio) || string.IsNullOrEmpty(pFim))
            {
                yield break;
            }

            int _Posicao = 0;
            while (_Posicao < pTexto.Length)
            {
                int _Inicio = pTexto.IndexOf(pInicio, _Posicao, StringComparison.Ordinal);
                if (_Inicio < 0)
                {
                    yield break;
                }

                // The end is searched after the start marker, so the same characters never serve
                // as both: "[a][b]" with "[" and "]" gives "a", then "b".
                _Inicio += pInicio.Length;
                int _Fim = pTexto.IndexOf(pFim, _Inicio, StringComparison.Ordinal);
                if (_Fim < 0)
                {
                    yield break;
                }

                yield return pTexto.Substring(_Inicio, _Fim - _Inicio);
                // Resumes after the end marker. A start marker inside a segment stays in the text:
                // "[a[b]" gives "a[b".
                _Posicao = _Fim + pFim.Length;
            }
        }
        #endregion GetSubStrings
    }
}
