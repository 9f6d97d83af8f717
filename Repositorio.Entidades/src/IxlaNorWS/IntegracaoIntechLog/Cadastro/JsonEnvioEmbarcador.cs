/*
 * Shape of a JSON batch of embarcadores: one wrapper holding a list of TagEmbarcador entries, each
 * carrying identification, phone and address fields, all as strings.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Cadastro
{
    public class JsonEnvioEmbarcador
    {
        /// <summary>
        /// One send can carry several embarcadores. The class does not create the list, so it is
        /// null until a caller assigns one.
        /// </summary>
        public List<TagEmbarcador> embarcadores { get; set; }
    }

    public class TagEmbarcador
    {
        public string nomeEmbarcador { get; set; }
        public string cnpjEmbarcador { get; set; }
        public string razaoSocialEmbarcador { get; set; }
        /// <summary>
        /// The phone number is split into ddiEmbarcador, dddEmbarcador and celularEmbarcador, so
        /// the caller fills each part separately.
        /// </summary>
        public string ddiEmbarcador { get; set; }
        public string dddEmbarcador { get; set; }
        public string celularEmbarcador { get; set; }
        public string estadoEmbarcador { get; set; }
        public string cidadeEmbarcador { get; set; }
        public string bairroEmbarcador { get; set; }
        public string enderecoEmbarcador { get; set; }
        public string numeroEmbarcador { get; set; }
        public string complementoEmbarcador { get; set; }
        public string cepEmbarcador { get; set; }
        public string nomeFantasiaEmbarcador { get; set; }
    }
}
