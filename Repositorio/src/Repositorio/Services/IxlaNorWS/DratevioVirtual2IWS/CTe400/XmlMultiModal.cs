using System.Collections.Generic;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.IxlaNorWS.DratevioVirtual2;
using Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400;

namespace Repositorio.Services.IxlaNorWS.DratevioVirtual2IWS.CTe400
{
    /// <summary>
    /// Monta o modal multimodal (multimodal 4.00) de um CT-e: COTM e indicador negociável.
    /// </summary>
    public class XmlMultiModal
    {
        public List<MessageWithComplement> Mensagens { get; private set; }

        public XmlMultiModal()
        {
            Mensagens = new List<MessageWithComplement>();
        }

        /// <summary>
        /// null (com mensagem) quando o COTM não foi informado.
        /// </summary>
        public multimodal RetornaMultiModal(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            // Whitespace-only counts as missing. The message carries the CT-e number so batch
            // errors can be traced.
            if (string.IsNullOrWhiteSpace(pCTeEnvio.cotm))
            {
                Mensagens.Add(MessageWithComplement.NewMessage("COTM não informado para o modal multimodal.", string.Format("CT-e Nro. {0}", pCTeEnvio.numero)));
                return null;
            }

            // COTM is sent trimmed. Any indicadornegociavel other than 1 maps to Item0.
            return new multimodal
            {
                COTM = pCTeEnvio.cotm.Trim(),
                indNegociavel = pCTeEnvio.indicadornegociavel == 1 ? TMultimodalIndNegociavel.Item1 : TMultimodalIndNegociavel.Item0
            };
        }
    }
}
