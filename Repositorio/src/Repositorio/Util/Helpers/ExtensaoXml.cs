using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Repositorio.Util.Helpers
{
    /// <summary>
    /// Extensions used to build XML text from schema objects.
    /// </summary>
    public static class ExtensaoXml
    {
        #region In
        /// <summary>
        /// Verdadeiro quando o valor é um dos da lista.
        /// </summary>
        public static bool In<T>(this T pValor, params T[] pLista)
        {
            // A null list gives false instead of throwing. A null pValor matches a null item in
            // the list.
            return pLista != null && pLista.Contains(pValor);
        }
        #endregion In

        #region ToXmlValue
        /// <summary>
        /// O valor como número do XML (ponto decimal, 2 casas).
        /// </summary>
        public static string ToXmlValue(this decimal pValor)
        {
            return pValor.ToXmlValue(2);
        }

        /// <summary>
        /// O valor com 2 casas; com pOmitirZero, null quando zero (o elemento opcional não vai ao XML).
        /// </summary>
        public static string ToXmlValue(this decimal pValor, bool pOmitirZero)
        {
            // Only an exact zero is dropped: 0.001 still goes out as "0.00".
            return (pOmitirZero && pValor == 0) ? null : pValor.ToXmlValue(2);
        }

        /// <summary>
        /// O valor com pCasas casas decimais e ponto decimal.
        /// </summary>
        public static string ToXmlValue(this decimal pValor, int pCasas)
        {
            // Rounds half away from zero first, so 2.345 with 2 places gives "2.35". F pads with
            // zeros, so 1.5 gives "1.50". pCasas outside 0 to 28 makes Math.Round throw.
            return Math.Round(pValor, pCasas, MidpointRounding.AwayFromZero).ToString("F" + pCasas, CultureInfo.InvariantCulture);
        }
        #endregion ToXmlValue

        #region Serialize
        /// <summary>
        /// O objeto serializado em XML (UTF-8, sem declaração).
        /// </summary>
        public static string Serialize(this object pObjeto)
        {
            if (pObjeto == null)
                return null;
            // Serializes with the runtime type, so a derived object keeps its own members.
            XmlSerializer _Serializador = new XmlSerializer(pObjeto.GetType());
            // Writing to a StringWriter yields a string. Omitting the declaration keeps the
            // writer's UTF-16 encoding name out of the text.
            XmlWriterSettings _Configuracao = new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false) };
            using (StringWriter _Texto = new StringWriter(CultureInfo.InvariantCulture))
            {
                // The XmlWriter must be disposed, which flushes it, before _Texto is read, or the
                // end of the XML can be missing.
                using (XmlWriter _Escritor = XmlWriter.Create(_Texto, _Configuracao))
                {
                    _Serializador.Serialize(_Escritor, pObjeto);
                }
                return _Texto.ToString();
            }
        }
        #endregion Serialize
    }
}
