namespace Repositorio.Entidades.Helpers.XmlDocumentoEletronico
{
    /// <summary>
    /// tipodocumento is an enum, so an unset instance holds the value 0. chaveacesso has no length
    /// limit here, while the xml tables cap it at 44.
    /// </summary>
    public class retBuscaDadosConteudoXml
    {
        /// <summary>
        /// False = Sem nenhum erro, True = Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        /// <summary>
        /// Mensagem caso tenha apresentado algum erro.
        /// </summary>
        public string mensagem { get; set; }

        /// <summary>
        /// Informa o tipo de documento gerado, CTe = Conhecimento de Transporte Eletrônico, NFe = Nota Fiscal Eletrônica
        /// </summary>
        public Repositorio.Entidades.Helpers.Enums.TipoDocumento tipodocumento { get; set; }

        /// <summary>
        /// CNPJ/CPF Emissor do XML
        /// </summary>
        public string cnpjcpfcodigoemissor { get; set; }

        /// <summary>
        /// Versão da Geração do XML
        /// </summary>
        public string versaolayout { get; set; }
        /// <summary>
        /// Chave de Acesso do XML
        /// </summary>
        public string chaveacesso { get; set; }
    }
}
