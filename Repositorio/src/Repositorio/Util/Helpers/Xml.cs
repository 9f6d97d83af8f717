using System.Text.RegularExpressions;

namespace Repositorio.Util.Helpers
{
    public static class Xml
    {
        #region Atributos
        /// <summary>
        /// Matches only the xsi and xsd prefixes in double quotes, with the whitespace before them.
        /// Other prefixes stay.
        /// </summary>
        private static readonly Regex NamespacesPadrao = new Regex(@"\s+xmlns:(xsi|xsd)=""[^""]*""", RegexOptions.Compiled);
        #endregion Atributos

        /// <summary>
        /// Retira as declarações xmlns:xsi e xmlns:xsd que o XmlSerializer põe por padrão no XML.
        /// </summary>
        public static string RemoveDefaultNamespaces(string pXml)
        {
            return pXml == null ? null : NamespacesPadrao.Replace(pXml, string.Empty);
        }
    }
}
