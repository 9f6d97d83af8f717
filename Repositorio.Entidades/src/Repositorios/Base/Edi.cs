using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.Entidades.Repositorios.Base
{
    /// <summary>
    /// Base dos leitores de EDI de notas simples: arquivo texto, um registro por linha, campos separados por ";",
    /// o tipo do registro no primeiro campo. Registro "000" (cabeçalho, primeira linha):
    /// 000;identificação do intercâmbio;data de geração (ddMMyyyy). Registros de outros tipos que o leitor não conhece são ignorados.
    /// Datas em ddMMyyyy, valores com ponto ou vírgula decimal.
    /// </summary>
    public abstract class Edi
    {
        #region Propriedades
        /// <summary>
        /// This holds a first line that was not a "000" header, so that trataArquivo still reads it
        /// instead of losing it.
        /// </summary>
        private string _LinhaPendente;
        #endregion Propriedades

        #region Métodos
        /// <summary>Identificação do intercâmbio do cabeçalho "000" do arquivo; null quando não o traz.</summary>
        public static string IdentificacaoIntercambio(string pArquivo)
        {
            // It opens the file itself and reads only the first line. An empty file gives null.
            using (var _Leitor = new StreamReader(pArquivo))
            {
                var _Campos = (_Leitor.ReadLine() ?? "").Split(';');
                // Split always returns at least one element, so _Campos[0] exists even for an
                // empty line. The length check guards _Campos[1].
                return _Campos[0].Trim() == "000" && _Campos.Length > 1 && _Campos[1].Trim() != "" ? _Campos[1].Trim() : null;
            }
        }

        /// <summary>Identificação do intercâmbio do cabeçalho "000" (primeira linha); null quando o arquivo não o traz.</summary>
        public string retornoIdentificacaoIntercambio(StreamReader pLeitor)
        {
            // This consumes the first line of the reader, so it must run before trataArquivo on
            // the same reader.
            string _Linha = pLeitor.ReadLine();
            if (_Linha == null)
                return null;
            var _Campos = _Linha.Split(';');
            if (_Campos[0].Trim() != "000")
            {
                // The line is kept for trataArquivo so that the first data record is not skipped.
                _LinhaPendente = _Linha;
                return null;
            }
            return _Campos.Length > 1 && _Campos[1].Trim() != "" ? _Campos[1].Trim() : null;
        }

        /// <summary>Uma pré-nota por registro de nota do layout, a partir da linha seguinte ao cabeçalho.</summary>
        public IEnumerable<pre_notafiscalsimples> trataArquivo(StreamReader pLeitor)
        {
            var _Lista = new List<pre_notafiscalsimples>();
            // The pending line is read first and then cleared, so a second call does not return it
            // again.
            string _Linha = _LinhaPendente ?? pLeitor.ReadLine();
            _LinhaPendente = null;
            for (; _Linha != null; _Linha = pLeitor.ReadLine())
            {
                // Blank or whitespace-only lines are skipped and never reach lerRegistro.
                if (_Linha.Trim() == "")
                    continue;
                var _Campos = _Linha.Split(';');
                // The type is trimmed before dispatch, so " 000 " and "000" are treated the same.
                // A null result drops the record.
                var _Nota = lerRegistro(_Campos[0].Trim(), _Campos);
                if (_Nota != null)
                    _Lista.Add(_Nota);
            }
            return _Lista;
        }

        /// <summary>A pré-nota do registro, ou null quando o tipo não é de nota neste layout.</summary>
        protected abstract pre_notafiscalsimples lerRegistro(string pTipoRegistro, string[] pCampos);

        /// <summary>
        /// An index past the end, or a blank field, gives null; otherwise the text is trimmed.
        /// </summary>
        protected static string Texto(string[] pCampos, int pIndice)
        {
            return pIndice < pCampos.Length && pCampos[pIndice].Trim() != "" ? pCampos[pIndice].Trim() : null;
        }

        protected static int? Inteiro(string[] pCampos, int pIndice)
        {
            string _Valor = Texto(pCampos, pIndice);
            // A missing field gives null. Non-numeric text throws FormatException.
            return _Valor == null ? (int?)null : int.Parse(_Valor, CultureInfo.InvariantCulture);
        }

        protected static decimal? Valor(string[] pCampos, int pIndice)
        {
            string _Valor = Texto(pCampos, pIndice);
            // A comma becomes a point, so "1234,56" gives 1234.56. "1.234,56" becomes "1.234.56"
            // and throws.
            return _Valor == null ? (decimal?)null : decimal.Parse(_Valor.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        protected static DateTime Data(string[] pCampos, int pIndice)
        {
            // A missing field passes null and throws ArgumentNullException. Any text not exactly
            // eight ddMMyyyy digits throws FormatException.
            return DateTime.ParseExact(Texto(pCampos, pIndice), "ddMMyyyy", CultureInfo.InvariantCulture);
        }
        #endregion Métodos
    }
}
