namespace Repositorio.Entidades.Helpers.XmlDocumentoEletronico
{
    /// <summary>
    /// erro reads false until set, so a new instance reports success.
    /// </summary>
    public class retIncluirCancelamentoXmlDocumentoEletronico
    {
        /// <summary>
        /// False = Sem nenhum erro, True = Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }
        /// <summary>
        /// Mensagem caso tenha apresentado algum erro.
        /// </summary>
        public string mensagem { get; set; }
    }
}
