/*
 * Walks an object graph by reflection before it is serialized to XML. PreSerialize clears
 * Mensagens and starts Percorrer, which descends into collections and into the public readable
 * properties of each object. Writable string properties are rewritten in place: characters
 * XmlConvert.IsXmlChar rejects are removed and the text is trimmed, and a result left empty
 * becomes null. A set of visited objects stops cycles and repeat visits. Mensagens holds only the
 * messages of the latest run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Repositorio.Util.Helpers
{
    /// <summary>
    /// O que PreSerialize confere: um lote de documentos ou um documento (CT-e, modal).
    /// </summary>
    public enum PreSerializeOptions
    {
        /// <summary>
        /// ValidarLote makes every message path start with "Lote"; the other option starts paths at
        /// the root type name.
        /// </summary>
        ValidarLote,
        ValidarCTe
    }

    /// <summary>
    /// Prepara um objeto de esquema antes de serializá-lo: apara os textos, troca texto vazio por null (o elemento não
    /// vai ao XML) e retira caracteres que o XML não aceita, guardando uma mensagem para cada campo corrigido.
    /// </summary>
    public class Serializacao : IDisposable
    {
        #region Propriedades
        public List<string> Mensagens { get; private set; }
        #endregion Propriedades

        public Serializacao()
        {
            Mensagens = new List<string>();
        }

        #region Métodos Públicos
        public void PreSerialize(object pObjeto, PreSerializeOptions pOpcao)
        {
            Mensagens.Clear();
            Percorrer(pObjeto, pOpcao == PreSerializeOptions.ValidarLote ? "Lote" : null, new HashSet<object>());
        }

        public void Dispose()
        {
        }
        #endregion Métodos Públicos

        #region Métodos Privados
        private void Percorrer(object pObjeto, string pCaminho, HashSet<object> pVistos)
        {
            // Strings, XmlNode values and value types are leaves; Add returns false for an object
            // already visited, so it is not walked twice.
            if (pObjeto == null || pObjeto is string || pObjeto is XmlNode || pObjeto.GetType().IsValueType || !pVistos.Add(pObjeto))
                return;

            // A collection adds nothing to the path: its items are reported under the path of the
            // property that holds it.
            if (pObjeto is IEnumerable)
            {
                foreach (object _Item in (IEnumerable)pObjeto)
                    Percorrer(_Item, pCaminho, pVistos);
                return;
            }

            // Paths use type names, not property names: root CTe under ValidarLote gives
            // "Lote.CTe", and an object of type Emit inside it gives "Lote.CTe.Emit".
            string _Caminho = (pCaminho == null ? "" : pCaminho + ".") + pObjeto.GetType().Name;
            // Indexers are excluded, since GetValue without index arguments would throw for them.
            foreach (PropertyInfo _Propriedade in pObjeto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                object _Valor = _Propriedade.GetValue(pObjeto);
                if (_Valor is string && _Propriedade.CanWrite)
                {
                    string _Texto = (string)_Valor;
                    string _Limpo = new string(_Texto.Where(XmlConvert.IsXmlChar).ToArray()).Trim();
                    if (_Limpo.Length == 0)
                    {
                        Mensagens.Add(string.Format("O campo {0}.{1} está vazio e não será enviado.", _Caminho, _Propriedade.Name));
                        // Null makes the serializer leave the element out.
                        _Propriedade.SetValue(pObjeto, null);
                    }
                    else if (_Limpo.Length != _Texto.Length)
                    {
                        if (_Limpo.Length != _Texto.Trim().Length)
                            Mensagens.Add(string.Format("O campo {0}.{1} tinha caracteres inválidos no XML, retirados.", _Caminho, _Propriedade.Name));
                        _Propriedade.SetValue(pObjeto, _Limpo);
                    }
                }
                else
                {
                    // Strings on read-only properties also come here and return unchanged.
                    Percorrer(_Valor, _Caminho, pVistos);
                }
            }
        }
        #endregion Métodos Privados
    }
}
