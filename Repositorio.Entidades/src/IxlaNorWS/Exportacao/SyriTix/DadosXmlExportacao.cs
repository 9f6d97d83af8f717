/*
 * Carries one XML document to be exported, together with its integer group, company, branch, unit
 * and document-type keys, its file name and a log sequence number.
 */
using System.Xml;

namespace Repositorio.Entidades.IxlaNorWS.Exportacao.SyriTix
{
    public class DadosXmlExportacao
    {
        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }
        public int TipoDocumento { get; set; }
        public string NomeArquivo { get; set; }
        /// <summary>
        /// Holds a reference to the XmlDocument, so changes made to that document after assignment
        /// are seen through this property.
        /// </summary>
        public XmlDocument Xml { get; set; }
        public int SequenciaLog { get; set; }
    }
}
