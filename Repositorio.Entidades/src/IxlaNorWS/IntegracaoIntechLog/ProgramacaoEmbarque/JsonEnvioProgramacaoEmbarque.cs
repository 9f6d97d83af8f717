/*
 * Shape of a JSON programação de embarque send, nested three levels deep. One
 * TagProgramacaoEmbarque holds a list of TagLocaisEntrega, and each of those holds its own list of
 * TagCtes. Ctes is a flat alternative that puts the destinatário and remetente cnpj fields and the
 * cte fields on one row.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.ProgramacaoEmbarque
{
    public class JsonEnvioProgramacaoEmbarque
    {
        public TagProgramacaoEmbarque programacaoEmbarque { get; set; }
    }

    public class TagProgramacaoEmbarque
    {
        public string chaveDocumentos { get; set; }
        public string numeroPedidoColeta { get; set; }
        public string seriePedidoColeta { get; set; }
        public string chaveDocumentosColeta { get; set; }
        public string numeroProgramacaoEmbarque { get; set; }
        public string diferenciadorProgramacaoEmbarque { get; set; }
        public string cpfMotorista { get; set; }
        public string placaVeiculo { get; set; }
        public string cnpjTransportadora { get; set; }
        /// <summary>
        /// These classes do not create their lists, so a caller building a send must assign
        /// locaisEntrega and each ctes before adding items.
        /// </summary>
        public List<TagLocaisEntrega> locaisEntrega { get; set; }
    }

    public class TagLocaisEntrega
    {
        public string destinatarioCnpj { get; set; }
        public string dataInicioEntrega { get; set; }
        public string horaInicioEntrega { get; set; }
        public string dataFimEntrega { get; set; }
        public string horaFimEntrega { get; set; }
        public string quantida { get; set; }
        public string peso { get; set; }
        public string cnpjRemetente { get; set; }
        public List<TagCtes> ctes { get; set; }
    }

    public class TagCtes
    {
        public string descricaoCte { get; set; }
        public string chaveCte { get; set; }
    }

    /// <summary>
    /// Nothing in this file converts between Ctes and the nested TagLocaisEntrega/TagCtes pair, and
    /// its all-lowercase names differ from theirs.
    /// </summary>
    public class Ctes
    {
        public string destinatariocnpj { get; set; }
        public string cnpjremetente { get; set; }
        public string descricaocte { get; set; }
        public string chavecte { get; set; }
    }
}
