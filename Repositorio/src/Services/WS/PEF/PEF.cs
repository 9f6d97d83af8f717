// Cliente SOAP do serviço EDIWS de PEF (DrateVio/EDIWS/PEF.asmx), no formato dos clientes "Web Reference"
// (document/literal, namespace DrateVio), só com as operações que Repositorio.Services.IxlaNorWS.PEF.PEF chama.
namespace Services.WS.PEF {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Because SoapHttpClientProtocol derives from Component, this attribute makes Visual Studio
    /// open the class as code instead of in the component designer. The binding attribute ties the
    /// class to the PEFSoap binding in the DrateVio namespace. Every method below follows one
    /// pattern: it packs its arguments into an object array, calls Invoke synchronously, and casts
    /// the first element of the reply.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PEFSoap", Namespace="DrateVio")]
    public class PEF : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>O endereço (Url) é dado por quem cria o cliente (IxlaNorWS.URLEDIWS).</summary>
        public PEF() {
        }
        
        /// <summary>
        /// The SOAPAction header is "DrateVio/EnviarContratoFrete", and the request body is a
        /// wrapper element named EnviarContratoFrete in the DrateVio namespace. The server
        /// dispatches on these strings, so they must match its contract character for character.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            // Invoke blocks the calling thread until the reply arrives or Timeout runs out, which
            // is 100 seconds unless the caller changes it. A SOAP fault surfaces as SoapException
            // and an HTTP or network failure as WebException, so no RetornoWSDrateVio is returned
            // in either case.
            object[] results = this.Invoke("EnviarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            // results[0] holds the deserialized result element. If the reply carries no result
            // element, the cast yields null, so callers should check the reference before they
            // read Sucesso.
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This takes the same three keys as EnviarContratoFrete and differs only in the operation
        /// name carried in SOAPAction and the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarPagamentoAvulso", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarPagamentoAvulso(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            // Under the wrapped literal style, each parameter name becomes an element name in the
            // request (pGrupo, pEmpresa, pSequenciaPEF). Renaming a C# parameter therefore changes
            // what goes on the wire, and the server would no longer find the value.
            object[] results = this.Invoke("EnviarPagamentoAvulso", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// The third argument is a user code, not a contract sequence, so this one call acts on
        /// every pending contract of the group and company, with one result per contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarContratosFretePendentes", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio[] EnviarContratosFretePendentes(int pGrupo, int pEmpresa, int pCodigoUsuario) {
            // The object array is matched to the method's parameters by position, so its order
            // must stay pGrupo, pEmpresa, pCodigoUsuario.
            object[] results = this.Invoke("EnviarContratosFretePendentes", new object[] {
                        pGrupo,
                        pEmpresa,
                        pCodigoUsuario});
            // An empty result element gives a zero-length array, and a missing one gives null.
            // Loops over the result should handle both cases.
            return ((RetornoWSDrateVio[])(results[0]));
        }
        
        /// <summary>
        /// The server receives the cancellation reason as the pMotivoCancelamento element. A null
        /// string is left out of the request instead of being sent as empty text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio CancelarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento) {
            // The fourth array slot must stay the reason string, because the array order follows
            // the parameter list.
            object[] results = this.Invoke("CancelarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF,
                        pMotivoCancelamento});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// Like CancelarContratoFrete, this sends a free-text reason alongside the contract keys,
        /// here as pMotivoInterromper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/InterromperContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio InterromperContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoInterromper) {
            object[] results = this.Invoke("InterromperContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF,
                        pMotivoInterromper});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This operation takes only the three contract keys, and its result has the same
        /// RetornoWSDrateVio shape as the other contract operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/LiberarViagemContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio LiberarViagemContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("LiberarViagemContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This query uses the same contract keys as the sending operations. Its outcome comes back
        /// in SituacaoEnvio, MensagemCompleta and CodigoSituacaoAdministradora rather than in a
        /// separate type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ConsultarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("ConsultarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// Here the contract is identified only by group, company and PEF sequence. Any data to
        /// update is not sent in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AtualizarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AtualizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("AtualizarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This has the same signature and return shape as AtualizarContratoFrete. Only the
        /// operation name differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/RetificarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio RetificarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("RetificarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This has the same three-key signature as the other contract operations and returns a
        /// single RetornoWSDrateVio.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EncerrarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EncerrarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("EncerrarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// Like the other contract calls, it carries no values in the request, only the keys that
        /// identify the contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AlterarValoresContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AlterarValoresContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("AlterarValoresContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// Besides the contract keys, this sends pDocumentoViagem as a string. Its reply is the
        /// same RetornoWSDrateVio shape, which has no binary field.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ContratoFretePDF", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ContratoFretePDF(int pGrupo, int pEmpresa, long pSequenciaPEF, string pDocumentoViagem) {
            object[] results = this.Invoke("ContratoFretePDF", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF,
                        pDocumentoViagem});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// The third key here is pAdministradoraPEF rather than a contract sequence, so the call
        /// applies to the group and company for that administradora.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarOperacao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarOperacao(int pGrupo, int pEmpresa, int pAdministradoraPEF) {
            object[] results = this.Invoke("ImportarOperacao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pAdministradoraPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// pUsuario comes first here, unlike the other operations, where pGrupo leads. The Invoke
        /// array below keeps that order, and both must change together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarConciliacaoFinanceira", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarConciliacaoFinanceira(int pUsuario, int pGrupo, int pEmpresa, int pAdministradoraPEF, System.DateTime pDataConsulta) {
            // pDataConsulta is written as an xs:dateTime. Its DateTimeKind decides whether a UTC
            // marker, a local offset or no offset is written, so the same wall-clock value can
            // reach the server differently.
            object[] results = this.Invoke("ImportarConciliacaoFinanceira", new object[] {
                        pUsuario,
                        pGrupo,
                        pEmpresa,
                        pAdministradoraPEF,
                        pDataConsulta});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// An installment is addressed by five keys: group, company, branch, unit and sequence. The
        /// same keys come back as GrupoParcela through SequenciaParcela in RetornoWSDrateVio, so an
        /// item from an array result can feed these per-installment calls. pSituacaoParcela travels
        /// as a plain int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AlterarSituacaoParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AlterarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoParcela) {
            object[] results = this.Invoke("AlterarSituacaoParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia,
                        pSituacaoParcela});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This uses the same five installment keys as AlterarSituacaoParcela, without a target
        /// situation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PagarParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) {
            object[] results = this.Invoke("PagarParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This replaces the installment sequence with pUsuarioMark and returns an array, one entry
        /// per installment processed. The keys inside each entry tell the items apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PagarParcelasMarcadas", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio[] PagarParcelasMarcadas(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pUsuarioMark) {
            object[] results = this.Invoke("PagarParcelasMarcadas", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pUsuarioMark});
            return ((RetornoWSDrateVio[])(results[0]));
        }
        
        /// <summary>
        /// This is a read of one installment by its five keys. The situation text code comes back
        /// in CodigoSituacaoAdministradora.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarSituacaoParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ConsultarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) {
            object[] results = this.Invoke("ConsultarSituacaoParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This has the same five-key signature as ConsultarSituacaoParcela, with a different
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AtualizarSituacaoParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AtualizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) {
            object[] results = this.Invoke("AtualizarSituacaoParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// The operation name is spelled AtualizarSituacaoParacelasEmProcessamento in the
        /// attribute, the method and the Invoke call. All three must keep exactly this spelling,
        /// because the server matches on it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AtualizarSituacaoParacelasEmProcessamento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio[] AtualizarSituacaoParacelasEmProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade) {
            object[] results = this.Invoke("AtualizarSituacaoParacelasEmProcessamento", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade});
            // Like the other array results, this can be null when the element is absent, or empty
            // when no installment was returned.
            return ((RetornoWSDrateVio[])(results[0]));
        }
        
        /// <summary>
        /// This takes only branch-level keys, without a sequence, yet returns a single
        /// RetornoWSDrateVio rather than an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/VerificaStatusParcelaAdiantamentosEfetivados", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio VerificaStatusParcelaAdiantamentosEfetivados(int pGrupo, int pEmpresa, int pFilial, int pUnidade) {
            object[] results = this.Invoke("VerificaStatusParcelaAdiantamentosEfetivados", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        /// <summary>
        /// This is the first operation that returns RetornoWSRoterizacao. Its nine parameters mix
        /// ints and strings, and the Invoke array must list them in this exact order; for example,
        /// pCategoriaVeiculo sits fifth, between pUnidade and pTrajeto.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/BuscarValorValePedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRoterizacao BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto, int pIdaVolta, string pCaminho, int pAdministradora) {
            object[] results = this.Invoke("BuscarValorValePedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCategoriaVeiculo,
                        pTrajeto,
                        pIdaVolta,
                        pCaminho,
                        pAdministradora});
            return ((RetornoWSRoterizacao)(results[0]));
        }
        
        /// <summary>
        /// This uses the same result type as BuscarValorValePedagio. The route code, when present,
        /// is read from CodigoRota.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/IncluirRota", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRoterizacao IncluirRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto, int pAdministradora) {
            object[] results = this.Invoke("IncluirRota", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pTrajeto,
                        pAdministradora});
            return ((RetornoWSRoterizacao)(results[0]));
        }
        
        /// <summary>
        /// This sends pCodigoCadastro as a string, so leading zeros or formatting in the code are
        /// passed to the server unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarRNTRC", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRoterizacao ConsultarRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, int pAdministradora) {
            object[] results = this.Invoke("ConsultarRNTRC", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCodigoCadastro,
                        pAdministradora});
            return ((RetornoWSRoterizacao)(results[0]));
        }
        
        /// <summary>
        /// Unlike the other tag call, this one omits branch and unit. It identifies the tag by
        /// number, plate and cadastre code, each sent as a string and left out when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarTagPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro, int pAdministradora) {
            object[] results = this.Invoke("ConsultarTagPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pNumeroTag,
                        pPlaca,
                        pCodigoCadastro,
                        pAdministradora});
            return ((RetornoWSTag)(results[0]));
        }
        
        /// <summary>
        /// This has nine parameters in a different order from ConsultarTagPedagio: the cadastre
        /// code comes before the plate here, so the two calls cannot share an argument list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/IncluirAdesaoTagPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSTag IncluirAdesaoTagPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, string pPlaca, string pCategoriaVeiculo, string pNumeroTag, int pAdministradora) {
            object[] results = this.Invoke("IncluirAdesaoTagPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCodigoCadastro,
                        pPlaca,
                        pCategoriaVeiculo,
                        pNumeroTag,
                        pAdministradora});
            return ((RetornoWSTag)(results[0]));
        }
    }
    
    /// <summary>
    /// The properties have no element attributes, so each one reads from an element of the same
    /// name in the DrateVio namespace. A missing element leaves the default value: false, 0 or
    /// null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public class RetornoWSDrateVio {
        
        /// <summary>
        /// A reply that lacks this element deserializes as false, the same as an explicit failure.
        /// </summary>
        public bool Sucesso { get; set; }
        
        /// <summary>
        /// The wire values are the texts "1" and "2". Any other text makes deserialization throw,
        /// so the call fails instead of returning a result.
        /// </summary>
        public SituacaoEnvio SituacaoEnvio { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        /// <summary>
        /// GrupoParcela through SequenciaParcela form the five-part installment key used by the
        /// per-installment operations. Each is 0 when the reply does not fill it.
        /// </summary>
        public int GrupoParcela { get; set; }
        
        public int EmpresaParcela { get; set; }
        
        public int FilialParcela { get; set; }
        
        public int UnidadeParcela { get; set; }
        
        public int SequenciaParcela { get; set; }
        
        /// <summary>
        /// This is kept as a string, so codes with leading zeros or letters pass through unchanged.
        /// </summary>
        public string CodigoSituacaoAdministradora { get; set; }
    }
    
    /// <summary>Situação do envio: 1 enviado, 2 erro.</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoEnvio {
        
        /// <summary>
        /// Item1 is read from and written as the text "1".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <summary>
        /// Item2 maps to the text "2". Adding a member needs its own XmlEnum text, otherwise the
        /// member name would be used on the wire.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <summary>
    /// This is the result of the toll, route and RNTRC operations. Each call fills only the fields
    /// that concern it, and the rest keep their defaults.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public class RetornoWSRoterizacao {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public string CodigoRota { get; set; }
        
        /// <summary>
        /// Being decimal, this value keeps the exact digits of the xs:decimal in the reply, with no
        /// binary rounding. It is 0 when the element is missing.
        /// </summary>
        public decimal ValorPedagio { get; set; }
        
        public string SituacaoRNTRC { get; set; }
    }
    
    /// <summary>
    /// This is the result of both tag operations. NumeroTag, Placa and Situacao are strings and are
    /// null when absent.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public class RetornoWSTag {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public string NumeroTag { get; set; }
        
        public string Placa { get; set; }
        
        public string Situacao { get; set; }
    }
}
