/*
 * Builds the road modal (rodo) of a CT-e 4.00 from the lot row. A blank RNTRC only adds a message
 * to Mensagens, so callers check it after building.
 */
using System.Collections.Generic;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.IxlaNorWS.DratevioVirtual2;
using Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400;

namespace Repositorio.Services.IxlaNorWS.DratevioVirtual2IWS.CTe400
{
    /// <summary>
    /// Monta o modal rodoviário (rodo 4.00) de um CT-e.
    /// </summary>
    public class XmlModal
    {
        /// <summary>
        /// Grows across all calls on one instance and is never cleared here.
        /// </summary>
        public List<MessageWithComplement> Mensagens { get; private set; }

        public XmlModal()
        {
            Mensagens = new List<MessageWithComplement>();
        }

        public rodo RetornaModalRodoviario(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            // Whitespace counts as missing, but a rodo is still returned.
            if (string.IsNullOrWhiteSpace(pCTeEnvio.rntrc))
            {
                Mensagens.Add(MessageWithComplement.NewMessage("RNTRC do emitente não informado para o modal rodoviário.", string.Format("CT-e Nro. {0}", pCTeEnvio.numero)));
            }

            return new rodo { RNTRC = pCTeEnvio.rntrc };
        }
    }
}
