using System;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;

namespace DrateVio.Virtual.OpenAccess
{
    public static class EnumHelper
    {
        /// <summary>
        /// O membro do enum cujo valor no XML ([XmlEnum]) ou nome é o valor dado (texto ou número); default(T) se o valor é nulo.
        /// </summary>
        public static T EnumValueOf<T>(object pValor) where T : struct
        {
            if (pValor == null)
                return default(T);
            // A number such as 2 becomes the text "2". It is matched against XmlEnum names and
            // member names, never against the numeric values of the enum.
            string _Valor = Convert.ToString(pValor, CultureInfo.InvariantCulture).Trim();
            foreach (FieldInfo _Campo in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                XmlEnumAttribute _XmlEnum = _Campo.GetCustomAttribute<XmlEnumAttribute>();
                // The XmlEnum name and the member name are both checked for each field in
                // declaration order, so the first field matching either wins. Matching is
                // case-sensitive.
                if ((_XmlEnum != null && _XmlEnum.Name == _Valor) || _Campo.Name == _Valor)
                    return (T)_Campo.GetValue(null);
            }
            // No match throws, unlike a null input, which returns default(T).
            throw new ArgumentException(string.Format("Valor '{0}' não existe em {1}.", _Valor, typeof(T).Name));
        }
    }
}
