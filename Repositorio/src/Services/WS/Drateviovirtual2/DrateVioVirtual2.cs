// Cliente SOAP do serviço DrateVioVirtual2 do EDIWS (DrateVio/EDIWS/DrateVioVirtual2.asmx), no estilo dos clientes
// gerados pelo wsdl.exe, só com as operações que Repositorio.Services.IxlaNorWS.DratevioVirtual2 e
// DratevioVirtual2IWS.CTe chamam. O endereço vem do parâmetro URLEDIWS (IxlaNorWS), definido pelo chamador.
namespace Repositorio.Services.WS.Drateviovirtual2 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    /// <summary>
    /// Each proxy method inherits its transport behavior from SoapHttpClientProtocol. Invoke
    /// serializes the arguments into a document/literal SOAP envelope and posts it synchronously to
    /// Url. It throws SoapException when the service answers with a fault and WebException when no
    /// usable HTTP response arrives. The binding attribute supplies the "DrateVio" namespace shared
    /// by every request and response element. DebuggerStepThrough makes the debugger step over
    /// these wrappers.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DrateVioVirtual2Soap", Namespace="DrateVio")]
    public class DrateVioVirtual2 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Url, Timeout and Credentials stay at their inherited defaults, so the caller must assign
        /// Url before the first call. The same instance can then serve several operations in
        /// sequence.
        /// </summary>
        public DrateVioVirtual2() {
        }

        /// <summary>
        /// The attribute sets the SOAPAction header to "DrateVio/" plus the operation name. Wrapped
        /// style puts the parameters inside one element named after the method. Renaming the method
        /// or any parameter therefore changes the XML element names the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelamentoDocumentoEletronico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, int diferenciadorNumero, int serie, int numeroSequencia, int codigoUsuario, string justificativa) {
            // Invoke maps array values to this method's parameters by position, so these twelve
            // values must stay in declaration order, from chaveAcessoWS through justificativa.
            object[] results = this.Invoke("CancelamentoDocumentoEletronico", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        cnpjCpfCodigo,
                        diferenciadorNumero,
                        serie,
                        numeroSequencia,
                        codigoUsuario,
                        justificativa});
            // Invoke returns the return value first and any out values after it, so index 0 is the
            // operation's result, cast to the declared return type.
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// This operation returns a plain string rather than a result object, and the text is
        /// handed back exactly as received.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarDocumentoEletronico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) {
            // Only two strings are sent: chaveAcessoWS first, then chaveAcessoDocumento.
            object[] results = this.Invoke("ConsultarDocumentoEletronico", new object[] {
                        chaveAcessoWS,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        /// <summary>
        /// This operation sends the same two keys as ConsultarDocumentoEletronico, with grupo,
        /// empresa, filial and unidade placed between them. Position in the array decides which
        /// element each value fills.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarDocumentoEletronicoTerceiro", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarDocumentoEletronicoTerceiro(string chaveAcessoWS, int grupo, int empresa, int filial, int unidade, string chaveAcessoDocumento) {
            object[] results = this.Invoke("ConsultarDocumentoEletronicoTerceiro", new object[] {
                        chaveAcessoWS,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        /// <summary>
        /// This operation takes no input, so the request wrapper element carries no children.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Versao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Versao() {
            // An empty array is still required, because Invoke expects one entry per parameter and
            // there are none.
            object[] results = this.Invoke("Versao", new object[] {});
            return ((string)(results[0]));
        }

        /// <summary>
        /// This operation sends no chaveAcessoWS, only the four integer identifiers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarNFeDestinatario", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(int grupo, int empresa, int filial, int unidade) {
            object[] results = this.Invoke("ConsultarNFeDestinatario", new object[] {
                        grupo,
                        empresa,
                        filial,
                        unidade});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// Of the status operations, only this one lacks the extra servicoVirtualContingencia value
        /// sent by the next one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarStatusServico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples ConsultarStatusServico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade) {
            object[] results = this.Invoke("ConsultarStatusServico", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// The operation name is spelled "Contigencia" in both the action and the Invoke call,
        /// while the parameter is spelled "servicoVirtualContingencia". Each spelling must match
        /// what the service declares, so neither should be changed alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarStatusServicoVirtualContigencia", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string servicoVirtualContingencia) {
            object[] results = this.Invoke("ConsultarStatusServicoVirtualContigencia", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        servicoVirtualContingencia});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// usuarioMark travels as the fourth integer, after grupo, empresa and filial, and no
        /// chaveAcessoWS is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadNFeDestinatario", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(int grupo, int empresa, int filial, int usuarioMark) {
            object[] results = this.Invoke("DownloadNFeDestinatario", new object[] {
                        grupo,
                        empresa,
                        filial,
                        usuarioMark});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// This operation has the same shape as DownloadNFeDestinatario, except that sequencia
        /// takes the place of usuarioMark.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadNFeDestinatarioSeq", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(int grupo, int empresa, int filial, int sequencia) {
            object[] results = this.Invoke("DownloadNFeDestinatarioSeq", new object[] {
                        grupo,
                        empresa,
                        filial,
                        sequencia});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// The fourth value here is a string, chaveAcesso, instead of an integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadNFeDistribuicaoDFe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(int grupo, int empresa, int filial, string chaveAcesso) {
            object[] results = this.Invoke("DownloadNFeDistribuicaoDFe", new object[] {
                        grupo,
                        empresa,
                        filial,
                        chaveAcesso});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// Unlike most operations, this one returns RetornoDrateVioVirtual2 rather than the Simples
        /// type. numeroLote is a long, so lot numbers above the int range travel intact.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarEventoCCe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2 EnviarEventoCCe(int grupo, int empresa, string uf, long numeroLote) {
            object[] results = this.Invoke("EnviarEventoCCe", new object[] {
                        grupo,
                        empresa,
                        uf,
                        numeroLote});
            return ((RetornoDrateVioVirtual2)(results[0]));
        }

        /// <summary>
        /// Here uf comes before tipoDocumento, which is a different order from the other
        /// operations. Keep the array below in this exact order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarLoteDocumentoEletronicoLote", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string chaveAcessoWS, int grupo, int empresa, string uf, int tipoDocumento, long numeroLote) {
            object[] results = this.Invoke("EnviarLoteDocumentoEletronicoLote", new object[] {
                        chaveAcessoWS,
                        grupo,
                        empresa,
                        uf,
                        tipoDocumento,
                        numeroLote});
            return ((RetornoDrateVioVirtual2)(results[0]));
        }

        /// <summary>
        /// xmlDocumento is a string, so the serializer escapes its markup. The document travels as
        /// the text content of one element, not as child XML nodes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarDocumentoEletronicoXml", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2 EnviarDocumentoEletronicoXml(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numeroSequencia, string uf, long numeroLote, string xmlDocumento) {
            // Twelve values are sent, ending with numeroLote and xmlDocumento. Moving any entry
            // would put values into the wrong elements.
            object[] results = this.Invoke("EnviarDocumentoEletronicoXml", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        diferenciadorNumero,
                        serie,
                        numeroSequencia,
                        uf,
                        numeroLote,
                        xmlDocumento});
            return ((RetornoDrateVioVirtual2)(results[0]));
        }

        /// <summary>
        /// This operation shares its signature with ExportXmlCancelamento, and only the operation
        /// name distinguishes the two requests.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ExportXml", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExportXml(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) {
            object[] results = this.Invoke("ExportXml", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        /// <summary>
        /// The arguments match ExportXml; the service tells the calls apart only by this name in
        /// the action and wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ExportXmlCancelamento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExportXmlCancelamento(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) {
            object[] results = this.Invoke("ExportXmlCancelamento", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        /// <summary>
        /// dtEmissao is sent as a string, so it reaches the service in whatever format the caller
        /// built. Nothing here converts or checks it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ExportXmlDynamic", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExportXmlDynamic(int finalidade, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, string dtEmissao, int diferenciadorNumero, int serie, int numeroSequencia) {
            // finalidade leads the array, and there is no chaveAcessoWS in this operation.
            object[] results = this.Invoke("ExportXmlDynamic", new object[] {
                        finalidade,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        cnpjCpfCodigo,
                        dtEmissao,
                        diferenciadorNumero,
                        serie,
                        numeroSequencia});
            return ((string)(results[0]));
        }

        /// <summary>
        /// This operation identifies the document by one chaveAcesso string rather than by the
        /// group, company, series and number fields.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/InutilizarDocumento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples InutilizarDocumento(string chaveAcessoWS, int tipoDocumento, string chaveAcesso, string justificativa) {
            object[] results = this.Invoke("InutilizarDocumento", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        chaveAcesso,
                        justificativa});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// numeroInicial and numeroFinal are passed as given, with no range check here. Any check
        /// on the range is left to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/InutilizarFaixa", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples InutilizarFaixa(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, int serie, int codigoUsuario, int ano, int numeroInicial, int numeroFinal, string justificativa) {
            object[] results = this.Invoke("InutilizarFaixa", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        serie,
                        codigoUsuario,
                        ano,
                        numeroInicial,
                        numeroFinal,
                        justificativa});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// The parameter is spelled "UF" in capitals here, while other operations use "uf". Because
        /// XML element names are case-sensitive, each spelling must stay as declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/InutilizarLote", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples[] InutilizarLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, string UF, long numeroLote, string justificativa) {
            object[] results = this.Invoke("InutilizarLote", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        UF,
                        numeroLote,
                        justificativa});
            // The result is an array with one RetornoDrateVioVirtual2Simples per item the service
            // reports, cast as a whole.
            return ((RetornoDrateVioVirtual2Simples[])(results[0]));
        }

        /// <summary>
        /// numeroRecibo is a long and is sent last, after the four location integers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/RetornoRecepcaoDocumentoEletronicoLote", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2 RetornoRecepcaoDocumentoEletronicoLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, long numeroRecibo) {
            object[] results = this.Invoke("RetornoRecepcaoDocumentoEletronicoLote", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        numeroRecibo});
            return ((RetornoDrateVioVirtual2)(results[0]));
        }

        /// <summary>
        /// This operation shares its signature with SincronizarEventos, and only the operation name
        /// differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/SincronizarDocumentoEletronico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) {
            object[] results = this.Invoke("SincronizarDocumentoEletronico", new object[] {
                        chaveAcessoWS,
                        chaveAcessoDocumento});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        /// <summary>
        /// The same two keys are sent as for SincronizarDocumentoEletronico, in the same order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/SincronizarEventos", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples SincronizarEventos(string chaveAcessoWS, string chaveAcessoDocumento) {
            object[] results = this.Invoke("SincronizarEventos", new object[] {
                        chaveAcessoWS,
                        chaveAcessoDocumento});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }
    }
}
