namespace Services.WS.SolriRa {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SolriRaSoap", Namespace="DrateVio")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentoPK))]
    public class SolriRa : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EnviarGerenciamentoRiscoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarGerenciamentoRiscoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarStatusGerenciamentoRiscoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadImpressaoGerenciamentoRiscoOperationCompleted;
        
        private System.Threading.SendOrPostCallback EncerrarGerenciamentoRiscoOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnviarPreGerenciamentoRiscoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarPreGerenciamentoRiscoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarMotoristaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarVeiculoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CadastrarRotaOperationCompleted;
        
        private System.Threading.SendOrPostCallback PesquisarMotoristaOperationCompleted;
        
        private System.Threading.SendOrPostCallback PesquisarVeiculoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarResultadoPesquisaMotoristaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarResultadoPesquisaVeiculoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadImpressaoDocumentoPesquisaOperationCompleted;
        
        private System.Threading.SendOrPostCallback IncluirCheckListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GerarResultadoCheckListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarPaisesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarModelosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarTiposVeiculosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarCoresOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarTipoCarroceriaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarCidadesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarEmpresasRastreamentoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarEmpresasRastreamentoModeloOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarUFOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarRotasOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarProdutosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarOrgaoEmissorRGOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarMarcasOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarEstadoCivilOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarTipoSituacaoResidenciaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarTipoRelacionamentoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarFiliaisOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarPerfilSegurancaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarTipoOperacaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarApoliceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarTipoEnderecoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarMoedaOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public SolriRa() {
            this.Url = global::Services.Properties.Settings.Default.Services_WS_SolriRa_SolriRa;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event EnviarGerenciamentoRiscoCompletedEventHandler EnviarGerenciamentoRiscoCompleted;
        
        public event CancelarGerenciamentoRiscoCompletedEventHandler CancelarGerenciamentoRiscoCompleted;
        
        public event ConsultarStatusGerenciamentoRiscoCompletedEventHandler ConsultarStatusGerenciamentoRiscoCompleted;
        
        public event DownloadImpressaoGerenciamentoRiscoCompletedEventHandler DownloadImpressaoGerenciamentoRiscoCompleted;
        
        public event EncerrarGerenciamentoRiscoCompletedEventHandler EncerrarGerenciamentoRiscoCompleted;
        
        public event EnviarPreGerenciamentoRiscoCompletedEventHandler EnviarPreGerenciamentoRiscoCompleted;
        
        public event CancelarPreGerenciamentoRiscoCompletedEventHandler CancelarPreGerenciamentoRiscoCompleted;
        
        public event CadastrarMotoristaCompletedEventHandler CadastrarMotoristaCompleted;
        
        public event CadastrarVeiculoCompletedEventHandler CadastrarVeiculoCompleted;
        
        public event CadastrarRotaCompletedEventHandler CadastrarRotaCompleted;
        
        public event PesquisarMotoristaCompletedEventHandler PesquisarMotoristaCompleted;
        
        public event PesquisarVeiculoCompletedEventHandler PesquisarVeiculoCompleted;
        
        public event ConsultarResultadoPesquisaMotoristaCompletedEventHandler ConsultarResultadoPesquisaMotoristaCompleted;
        
        public event ConsultarResultadoPesquisaVeiculoCompletedEventHandler ConsultarResultadoPesquisaVeiculoCompleted;
        
        public event DownloadImpressaoDocumentoPesquisaCompletedEventHandler DownloadImpressaoDocumentoPesquisaCompleted;
        
        public event IncluirCheckListCompletedEventHandler IncluirCheckListCompleted;
        
        public event GerarResultadoCheckListCompletedEventHandler GerarResultadoCheckListCompleted;
        
        public event ImportarPaisesCompletedEventHandler ImportarPaisesCompleted;
        
        public event ImportarModelosCompletedEventHandler ImportarModelosCompleted;
        
        public event ImportarTiposVeiculosCompletedEventHandler ImportarTiposVeiculosCompleted;
        
        public event ImportarCoresCompletedEventHandler ImportarCoresCompleted;
        
        public event ImportarTipoCarroceriaCompletedEventHandler ImportarTipoCarroceriaCompleted;
        
        public event ImportarCidadesCompletedEventHandler ImportarCidadesCompleted;
        
        public event ImportarEmpresasRastreamentoCompletedEventHandler ImportarEmpresasRastreamentoCompleted;
        
        public event ImportarEmpresasRastreamentoModeloCompletedEventHandler ImportarEmpresasRastreamentoModeloCompleted;
        
        public event ImportarUFCompletedEventHandler ImportarUFCompleted;
        
        public event ImportarRotasCompletedEventHandler ImportarRotasCompleted;
        
        public event ImportarProdutosCompletedEventHandler ImportarProdutosCompleted;
        
        public event ImportarOrgaoEmissorRGCompletedEventHandler ImportarOrgaoEmissorRGCompleted;
        
        public event ImportarMarcasCompletedEventHandler ImportarMarcasCompleted;
        
        public event ImportarEstadoCivilCompletedEventHandler ImportarEstadoCivilCompleted;
        
        public event ImportarTipoSituacaoResidenciaCompletedEventHandler ImportarTipoSituacaoResidenciaCompleted;
        
        public event ImportarTipoRelacionamentoCompletedEventHandler ImportarTipoRelacionamentoCompleted;
        
        public event ImportarFiliaisCompletedEventHandler ImportarFiliaisCompleted;
        
        public event ImportarPerfilSegurancaCompletedEventHandler ImportarPerfilSegurancaCompleted;
        
        public event ImportarTipoOperacaoCompletedEventHandler ImportarTipoOperacaoCompleted;
        
        public event ImportarApoliceCompletedEventHandler ImportarApoliceCompleted;
        
        public event ImportarTipoEnderecoCompletedEventHandler ImportarTipoEnderecoCompleted;
        
        public event ImportarMoedaCompletedEventHandler ImportarMoedaCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarGerenciamentoRisco(long pSequenciaGR) {
            object[] results = this.Invoke("EnviarGerenciamentoRisco", new object[] {
                        pSequenciaGR});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void EnviarGerenciamentoRiscoAsync(long pSequenciaGR) {
            this.EnviarGerenciamentoRiscoAsync(pSequenciaGR, null);
        }
        
        public void EnviarGerenciamentoRiscoAsync(long pSequenciaGR, object userState) {
            if ((this.EnviarGerenciamentoRiscoOperationCompleted == null)) {
                this.EnviarGerenciamentoRiscoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviarGerenciamentoRiscoOperationCompleted);
            }
            this.InvokeAsync("EnviarGerenciamentoRisco", new object[] {
                        pSequenciaGR}, this.EnviarGerenciamentoRiscoOperationCompleted, userState);
        }
        
        private void OnEnviarGerenciamentoRiscoOperationCompleted(object arg) {
            if ((this.EnviarGerenciamentoRiscoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviarGerenciamentoRiscoCompleted(this, new EnviarGerenciamentoRiscoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelarGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio CancelarGerenciamentoRisco(long pSequenciaGR, string pJustificativa) {
            object[] results = this.Invoke("CancelarGerenciamentoRisco", new object[] {
                        pSequenciaGR,
                        pJustificativa});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void CancelarGerenciamentoRiscoAsync(long pSequenciaGR, string pJustificativa) {
            this.CancelarGerenciamentoRiscoAsync(pSequenciaGR, pJustificativa, null);
        }
        
        public void CancelarGerenciamentoRiscoAsync(long pSequenciaGR, string pJustificativa, object userState) {
            if ((this.CancelarGerenciamentoRiscoOperationCompleted == null)) {
                this.CancelarGerenciamentoRiscoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarGerenciamentoRiscoOperationCompleted);
            }
            this.InvokeAsync("CancelarGerenciamentoRisco", new object[] {
                        pSequenciaGR,
                        pJustificativa}, this.CancelarGerenciamentoRiscoOperationCompleted, userState);
        }
        
        private void OnCancelarGerenciamentoRiscoOperationCompleted(object arg) {
            if ((this.CancelarGerenciamentoRiscoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarGerenciamentoRiscoCompleted(this, new CancelarGerenciamentoRiscoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarStatusGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(long pSequenciaGR) {
            object[] results = this.Invoke("ConsultarStatusGerenciamentoRisco", new object[] {
                        pSequenciaGR});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ConsultarStatusGerenciamentoRiscoAsync(long pSequenciaGR) {
            this.ConsultarStatusGerenciamentoRiscoAsync(pSequenciaGR, null);
        }
        
        public void ConsultarStatusGerenciamentoRiscoAsync(long pSequenciaGR, object userState) {
            if ((this.ConsultarStatusGerenciamentoRiscoOperationCompleted == null)) {
                this.ConsultarStatusGerenciamentoRiscoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarStatusGerenciamentoRiscoOperationCompleted);
            }
            this.InvokeAsync("ConsultarStatusGerenciamentoRisco", new object[] {
                        pSequenciaGR}, this.ConsultarStatusGerenciamentoRiscoOperationCompleted, userState);
        }
        
        private void OnConsultarStatusGerenciamentoRiscoOperationCompleted(object arg) {
            if ((this.ConsultarStatusGerenciamentoRiscoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarStatusGerenciamentoRiscoCompleted(this, new ConsultarStatusGerenciamentoRiscoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadImpressaoGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDocumento DownloadImpressaoGerenciamentoRisco(long pSequenciaGR) {
            object[] results = this.Invoke("DownloadImpressaoGerenciamentoRisco", new object[] {
                        pSequenciaGR});
            return ((RetornoWSDocumento)(results[0]));
        }
        
        public void DownloadImpressaoGerenciamentoRiscoAsync(long pSequenciaGR) {
            this.DownloadImpressaoGerenciamentoRiscoAsync(pSequenciaGR, null);
        }
        
        public void DownloadImpressaoGerenciamentoRiscoAsync(long pSequenciaGR, object userState) {
            if ((this.DownloadImpressaoGerenciamentoRiscoOperationCompleted == null)) {
                this.DownloadImpressaoGerenciamentoRiscoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadImpressaoGerenciamentoRiscoOperationCompleted);
            }
            this.InvokeAsync("DownloadImpressaoGerenciamentoRisco", new object[] {
                        pSequenciaGR}, this.DownloadImpressaoGerenciamentoRiscoOperationCompleted, userState);
        }
        
        private void OnDownloadImpressaoGerenciamentoRiscoOperationCompleted(object arg) {
            if ((this.DownloadImpressaoGerenciamentoRiscoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadImpressaoGerenciamentoRiscoCompleted(this, new DownloadImpressaoGerenciamentoRiscoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EncerrarGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EncerrarGerenciamentoRisco(long pSequenciaGR) {
            object[] results = this.Invoke("EncerrarGerenciamentoRisco", new object[] {
                        pSequenciaGR});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void EncerrarGerenciamentoRiscoAsync(long pSequenciaGR) {
            this.EncerrarGerenciamentoRiscoAsync(pSequenciaGR, null);
        }
        
        public void EncerrarGerenciamentoRiscoAsync(long pSequenciaGR, object userState) {
            if ((this.EncerrarGerenciamentoRiscoOperationCompleted == null)) {
                this.EncerrarGerenciamentoRiscoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEncerrarGerenciamentoRiscoOperationCompleted);
            }
            this.InvokeAsync("EncerrarGerenciamentoRisco", new object[] {
                        pSequenciaGR}, this.EncerrarGerenciamentoRiscoOperationCompleted, userState);
        }
        
        private void OnEncerrarGerenciamentoRiscoOperationCompleted(object arg) {
            if ((this.EncerrarGerenciamentoRiscoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EncerrarGerenciamentoRiscoCompleted(this, new EncerrarGerenciamentoRiscoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarPreGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarPreGerenciamentoRisco(long pID) {
            object[] results = this.Invoke("EnviarPreGerenciamentoRisco", new object[] {
                        pID});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void EnviarPreGerenciamentoRiscoAsync(long pID) {
            this.EnviarPreGerenciamentoRiscoAsync(pID, null);
        }
        
        public void EnviarPreGerenciamentoRiscoAsync(long pID, object userState) {
            if ((this.EnviarPreGerenciamentoRiscoOperationCompleted == null)) {
                this.EnviarPreGerenciamentoRiscoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviarPreGerenciamentoRiscoOperationCompleted);
            }
            this.InvokeAsync("EnviarPreGerenciamentoRisco", new object[] {
                        pID}, this.EnviarPreGerenciamentoRiscoOperationCompleted, userState);
        }
        
        private void OnEnviarPreGerenciamentoRiscoOperationCompleted(object arg) {
            if ((this.EnviarPreGerenciamentoRiscoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviarPreGerenciamentoRiscoCompleted(this, new EnviarPreGerenciamentoRiscoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelarPreGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio CancelarPreGerenciamentoRisco(long pID) {
            object[] results = this.Invoke("CancelarPreGerenciamentoRisco", new object[] {
                        pID});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void CancelarPreGerenciamentoRiscoAsync(long pID) {
            this.CancelarPreGerenciamentoRiscoAsync(pID, null);
        }
        
        public void CancelarPreGerenciamentoRiscoAsync(long pID, object userState) {
            if ((this.CancelarPreGerenciamentoRiscoOperationCompleted == null)) {
                this.CancelarPreGerenciamentoRiscoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarPreGerenciamentoRiscoOperationCompleted);
            }
            this.InvokeAsync("CancelarPreGerenciamentoRisco", new object[] {
                        pID}, this.CancelarPreGerenciamentoRiscoOperationCompleted, userState);
        }
        
        private void OnCancelarPreGerenciamentoRiscoOperationCompleted(object arg) {
            if ((this.CancelarPreGerenciamentoRiscoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarPreGerenciamentoRiscoCompleted(this, new CancelarPreGerenciamentoRiscoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CadastrarMotorista", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSMotorista CadastrarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            object[] results = this.Invoke("CadastrarMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario});
            return ((RetornoWSMotorista)(results[0]));
        }
        
        public void CadastrarMotoristaAsync(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            this.CadastrarMotoristaAsync(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario, null);
        }
        
        public void CadastrarMotoristaAsync(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario, object userState) {
            if ((this.CadastrarMotoristaOperationCompleted == null)) {
                this.CadastrarMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarMotoristaOperationCompleted);
            }
            this.InvokeAsync("CadastrarMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario}, this.CadastrarMotoristaOperationCompleted, userState);
        }
        
        private void OnCadastrarMotoristaOperationCompleted(object arg) {
            if ((this.CadastrarMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarMotoristaCompleted(this, new CadastrarMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CadastrarVeiculo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSVeiculo CadastrarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            object[] results = this.Invoke("CadastrarVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario});
            return ((RetornoWSVeiculo)(results[0]));
        }
        
        public void CadastrarVeiculoAsync(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            this.CadastrarVeiculoAsync(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario, null);
        }
        
        public void CadastrarVeiculoAsync(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario, object userState) {
            if ((this.CadastrarVeiculoOperationCompleted == null)) {
                this.CadastrarVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarVeiculoOperationCompleted);
            }
            this.InvokeAsync("CadastrarVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario}, this.CadastrarVeiculoOperationCompleted, userState);
        }
        
        private void OnCadastrarVeiculoOperationCompleted(object arg) {
            if ((this.CadastrarVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarVeiculoCompleted(this, new CadastrarVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CadastrarRota", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRota CadastrarRota(int pGrupo, int pEmpresa, int pIdGR, int pTrajeto, int pCodigoUsuario) {
            object[] results = this.Invoke("CadastrarRota", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pTrajeto,
                        pCodigoUsuario});
            return ((RetornoWSRota)(results[0]));
        }
        
        public void CadastrarRotaAsync(int pGrupo, int pEmpresa, int pIdGR, int pTrajeto, int pCodigoUsuario) {
            this.CadastrarRotaAsync(pGrupo, pEmpresa, pIdGR, pTrajeto, pCodigoUsuario, null);
        }
        
        public void CadastrarRotaAsync(int pGrupo, int pEmpresa, int pIdGR, int pTrajeto, int pCodigoUsuario, object userState) {
            if ((this.CadastrarRotaOperationCompleted == null)) {
                this.CadastrarRotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCadastrarRotaOperationCompleted);
            }
            this.InvokeAsync("CadastrarRota", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pTrajeto,
                        pCodigoUsuario}, this.CadastrarRotaOperationCompleted, userState);
        }
        
        private void OnCadastrarRotaOperationCompleted(object arg) {
            if ((this.CadastrarRotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CadastrarRotaCompleted(this, new CadastrarRotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PesquisarMotorista", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSMotorista PesquisarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            object[] results = this.Invoke("PesquisarMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario});
            return ((RetornoWSMotorista)(results[0]));
        }
        
        public void PesquisarMotoristaAsync(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            this.PesquisarMotoristaAsync(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario, null);
        }
        
        public void PesquisarMotoristaAsync(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario, object userState) {
            if ((this.PesquisarMotoristaOperationCompleted == null)) {
                this.PesquisarMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPesquisarMotoristaOperationCompleted);
            }
            this.InvokeAsync("PesquisarMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario}, this.PesquisarMotoristaOperationCompleted, userState);
        }
        
        private void OnPesquisarMotoristaOperationCompleted(object arg) {
            if ((this.PesquisarMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PesquisarMotoristaCompleted(this, new PesquisarMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PesquisarVeiculo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSVeiculo PesquisarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            object[] results = this.Invoke("PesquisarVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario});
            return ((RetornoWSVeiculo)(results[0]));
        }
        
        public void PesquisarVeiculoAsync(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            this.PesquisarVeiculoAsync(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario, null);
        }
        
        public void PesquisarVeiculoAsync(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario, object userState) {
            if ((this.PesquisarVeiculoOperationCompleted == null)) {
                this.PesquisarVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPesquisarVeiculoOperationCompleted);
            }
            this.InvokeAsync("PesquisarVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario}, this.PesquisarVeiculoOperationCompleted, userState);
        }
        
        private void OnPesquisarVeiculoOperationCompleted(object arg) {
            if ((this.PesquisarVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PesquisarVeiculoCompleted(this, new PesquisarVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarResultadoPesquisaMotorista", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSMotorista ConsultarResultadoPesquisaMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            object[] results = this.Invoke("ConsultarResultadoPesquisaMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario});
            return ((RetornoWSMotorista)(results[0]));
        }
        
        public void ConsultarResultadoPesquisaMotoristaAsync(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            this.ConsultarResultadoPesquisaMotoristaAsync(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario, null);
        }
        
        public void ConsultarResultadoPesquisaMotoristaAsync(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario, object userState) {
            if ((this.ConsultarResultadoPesquisaMotoristaOperationCompleted == null)) {
                this.ConsultarResultadoPesquisaMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarResultadoPesquisaMotoristaOperationCompleted);
            }
            this.InvokeAsync("ConsultarResultadoPesquisaMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario}, this.ConsultarResultadoPesquisaMotoristaOperationCompleted, userState);
        }
        
        private void OnConsultarResultadoPesquisaMotoristaOperationCompleted(object arg) {
            if ((this.ConsultarResultadoPesquisaMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarResultadoPesquisaMotoristaCompleted(this, new ConsultarResultadoPesquisaMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarResultadoPesquisaVeiculo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSVeiculo ConsultarResultadoPesquisaVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            object[] results = this.Invoke("ConsultarResultadoPesquisaVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario});
            return ((RetornoWSVeiculo)(results[0]));
        }
        
        public void ConsultarResultadoPesquisaVeiculoAsync(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            this.ConsultarResultadoPesquisaVeiculoAsync(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario, null);
        }
        
        public void ConsultarResultadoPesquisaVeiculoAsync(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario, object userState) {
            if ((this.ConsultarResultadoPesquisaVeiculoOperationCompleted == null)) {
                this.ConsultarResultadoPesquisaVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarResultadoPesquisaVeiculoOperationCompleted);
            }
            this.InvokeAsync("ConsultarResultadoPesquisaVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario}, this.ConsultarResultadoPesquisaVeiculoOperationCompleted, userState);
        }
        
        private void OnConsultarResultadoPesquisaVeiculoOperationCompleted(object arg) {
            if ((this.ConsultarResultadoPesquisaVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarResultadoPesquisaVeiculoCompleted(this, new ConsultarResultadoPesquisaVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadImpressaoDocumentoPesquisa", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDocumento DownloadImpressaoDocumentoPesquisa(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCodigoPesquisaConsulta, int pCodigoUsuario) {
            object[] results = this.Invoke("DownloadImpressaoDocumentoPesquisa", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco,
                        pCodigoPesquisaConsulta,
                        pCodigoUsuario});
            return ((RetornoWSDocumento)(results[0]));
        }
        
        public void DownloadImpressaoDocumentoPesquisaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCodigoPesquisaConsulta, int pCodigoUsuario) {
            this.DownloadImpressaoDocumentoPesquisaAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, pCodigoPesquisaConsulta, pCodigoUsuario, null);
        }
        
        public void DownloadImpressaoDocumentoPesquisaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCodigoPesquisaConsulta, int pCodigoUsuario, object userState) {
            if ((this.DownloadImpressaoDocumentoPesquisaOperationCompleted == null)) {
                this.DownloadImpressaoDocumentoPesquisaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadImpressaoDocumentoPesquisaOperationCompleted);
            }
            this.InvokeAsync("DownloadImpressaoDocumentoPesquisa", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco,
                        pCodigoPesquisaConsulta,
                        pCodigoUsuario}, this.DownloadImpressaoDocumentoPesquisaOperationCompleted, userState);
        }
        
        private void OnDownloadImpressaoDocumentoPesquisaOperationCompleted(object arg) {
            if ((this.DownloadImpressaoDocumentoPesquisaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadImpressaoDocumentoPesquisaCompleted(this, new DownloadImpressaoDocumentoPesquisaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/IncluirCheckList", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSVeiculo IncluirCheckList(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, int pTipoCheckList, string pDtAgendamento, string pVeiculo, string pCarreta1, string pCarreta2, string pCarreta3, int pTestarSensorTemperatura, int pCodigoUsuario) {
            object[] results = this.Invoke("IncluirCheckList", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco,
                        pTipoCheckList,
                        pDtAgendamento,
                        pVeiculo,
                        pCarreta1,
                        pCarreta2,
                        pCarreta3,
                        pTestarSensorTemperatura,
                        pCodigoUsuario});
            return ((RetornoWSVeiculo)(results[0]));
        }
        
        public void IncluirCheckListAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, int pTipoCheckList, string pDtAgendamento, string pVeiculo, string pCarreta1, string pCarreta2, string pCarreta3, int pTestarSensorTemperatura, int pCodigoUsuario) {
            this.IncluirCheckListAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, pTipoCheckList, pDtAgendamento, pVeiculo, pCarreta1, pCarreta2, pCarreta3, pTestarSensorTemperatura, pCodigoUsuario, null);
        }
        
        public void IncluirCheckListAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, int pTipoCheckList, string pDtAgendamento, string pVeiculo, string pCarreta1, string pCarreta2, string pCarreta3, int pTestarSensorTemperatura, int pCodigoUsuario, object userState) {
            if ((this.IncluirCheckListOperationCompleted == null)) {
                this.IncluirCheckListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIncluirCheckListOperationCompleted);
            }
            this.InvokeAsync("IncluirCheckList", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco,
                        pTipoCheckList,
                        pDtAgendamento,
                        pVeiculo,
                        pCarreta1,
                        pCarreta2,
                        pCarreta3,
                        pTestarSensorTemperatura,
                        pCodigoUsuario}, this.IncluirCheckListOperationCompleted, userState);
        }
        
        private void OnIncluirCheckListOperationCompleted(object arg) {
            if ((this.IncluirCheckListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IncluirCheckListCompleted(this, new IncluirCheckListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/GerarResultadoCheckList", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSVeiculo GerarResultadoCheckList(long pIdGerarResultadoCheckList) {
            object[] results = this.Invoke("GerarResultadoCheckList", new object[] {
                        pIdGerarResultadoCheckList});
            return ((RetornoWSVeiculo)(results[0]));
        }
        
        public void GerarResultadoCheckListAsync(long pIdGerarResultadoCheckList) {
            this.GerarResultadoCheckListAsync(pIdGerarResultadoCheckList, null);
        }
        
        public void GerarResultadoCheckListAsync(long pIdGerarResultadoCheckList, object userState) {
            if ((this.GerarResultadoCheckListOperationCompleted == null)) {
                this.GerarResultadoCheckListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGerarResultadoCheckListOperationCompleted);
            }
            this.InvokeAsync("GerarResultadoCheckList", new object[] {
                        pIdGerarResultadoCheckList}, this.GerarResultadoCheckListOperationCompleted, userState);
        }
        
        private void OnGerarResultadoCheckListOperationCompleted(object arg) {
            if ((this.GerarResultadoCheckListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GerarResultadoCheckListCompleted(this, new GerarResultadoCheckListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarPaises", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarPaises(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarPaises", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarPaisesAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarPaisesAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarPaisesAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarPaisesOperationCompleted == null)) {
                this.ImportarPaisesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarPaisesOperationCompleted);
            }
            this.InvokeAsync("ImportarPaises", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarPaisesOperationCompleted, userState);
        }
        
        private void OnImportarPaisesOperationCompleted(object arg) {
            if ((this.ImportarPaisesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarPaisesCompleted(this, new ImportarPaisesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarModelos", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarModelos(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarModelos", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarModelosAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarModelosAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarModelosAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarModelosOperationCompleted == null)) {
                this.ImportarModelosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarModelosOperationCompleted);
            }
            this.InvokeAsync("ImportarModelos", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarModelosOperationCompleted, userState);
        }
        
        private void OnImportarModelosOperationCompleted(object arg) {
            if ((this.ImportarModelosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarModelosCompleted(this, new ImportarModelosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarTiposVeiculos", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarTiposVeiculos(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarTiposVeiculos", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarTiposVeiculosAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarTiposVeiculosAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarTiposVeiculosAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarTiposVeiculosOperationCompleted == null)) {
                this.ImportarTiposVeiculosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarTiposVeiculosOperationCompleted);
            }
            this.InvokeAsync("ImportarTiposVeiculos", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarTiposVeiculosOperationCompleted, userState);
        }
        
        private void OnImportarTiposVeiculosOperationCompleted(object arg) {
            if ((this.ImportarTiposVeiculosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarTiposVeiculosCompleted(this, new ImportarTiposVeiculosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarCores", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarCores(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarCores", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarCoresAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarCoresAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarCoresAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarCoresOperationCompleted == null)) {
                this.ImportarCoresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarCoresOperationCompleted);
            }
            this.InvokeAsync("ImportarCores", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarCoresOperationCompleted, userState);
        }
        
        private void OnImportarCoresOperationCompleted(object arg) {
            if ((this.ImportarCoresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarCoresCompleted(this, new ImportarCoresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarTipoCarroceria", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarTipoCarroceria(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarTipoCarroceria", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarTipoCarroceriaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarTipoCarroceriaAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarTipoCarroceriaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarTipoCarroceriaOperationCompleted == null)) {
                this.ImportarTipoCarroceriaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarTipoCarroceriaOperationCompleted);
            }
            this.InvokeAsync("ImportarTipoCarroceria", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarTipoCarroceriaOperationCompleted, userState);
        }
        
        private void OnImportarTipoCarroceriaOperationCompleted(object arg) {
            if ((this.ImportarTipoCarroceriaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarTipoCarroceriaCompleted(this, new ImportarTipoCarroceriaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarCidades", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarCidades(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarCidades", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarCidadesAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarCidadesAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarCidadesAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarCidadesOperationCompleted == null)) {
                this.ImportarCidadesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarCidadesOperationCompleted);
            }
            this.InvokeAsync("ImportarCidades", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarCidadesOperationCompleted, userState);
        }
        
        private void OnImportarCidadesOperationCompleted(object arg) {
            if ((this.ImportarCidadesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarCidadesCompleted(this, new ImportarCidadesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarEmpresasRastreamento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarEmpresasRastreamento(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarEmpresasRastreamento", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarEmpresasRastreamentoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarEmpresasRastreamentoAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarEmpresasRastreamentoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarEmpresasRastreamentoOperationCompleted == null)) {
                this.ImportarEmpresasRastreamentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarEmpresasRastreamentoOperationCompleted);
            }
            this.InvokeAsync("ImportarEmpresasRastreamento", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarEmpresasRastreamentoOperationCompleted, userState);
        }
        
        private void OnImportarEmpresasRastreamentoOperationCompleted(object arg) {
            if ((this.ImportarEmpresasRastreamentoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarEmpresasRastreamentoCompleted(this, new ImportarEmpresasRastreamentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarEmpresasRastreamentoModelo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarEmpresasRastreamentoModelo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarEmpresasRastreamentoModelo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarEmpresasRastreamentoModeloAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarEmpresasRastreamentoModeloAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarEmpresasRastreamentoModeloAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarEmpresasRastreamentoModeloOperationCompleted == null)) {
                this.ImportarEmpresasRastreamentoModeloOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarEmpresasRastreamentoModeloOperationCompleted);
            }
            this.InvokeAsync("ImportarEmpresasRastreamentoModelo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarEmpresasRastreamentoModeloOperationCompleted, userState);
        }
        
        private void OnImportarEmpresasRastreamentoModeloOperationCompleted(object arg) {
            if ((this.ImportarEmpresasRastreamentoModeloCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarEmpresasRastreamentoModeloCompleted(this, new ImportarEmpresasRastreamentoModeloCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarUF", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarUF(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarUF", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarUFAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarUFAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarUFAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarUFOperationCompleted == null)) {
                this.ImportarUFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarUFOperationCompleted);
            }
            this.InvokeAsync("ImportarUF", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarUFOperationCompleted, userState);
        }
        
        private void OnImportarUFOperationCompleted(object arg) {
            if ((this.ImportarUFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarUFCompleted(this, new ImportarUFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarRotas", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarRotas(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarRotas", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarRotasAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarRotasAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarRotasAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarRotasOperationCompleted == null)) {
                this.ImportarRotasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarRotasOperationCompleted);
            }
            this.InvokeAsync("ImportarRotas", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarRotasOperationCompleted, userState);
        }
        
        private void OnImportarRotasOperationCompleted(object arg) {
            if ((this.ImportarRotasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarRotasCompleted(this, new ImportarRotasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarProdutos", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarProdutos(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarProdutos", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarProdutosAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarProdutosAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarProdutosAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarProdutosOperationCompleted == null)) {
                this.ImportarProdutosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarProdutosOperationCompleted);
            }
            this.InvokeAsync("ImportarProdutos", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarProdutosOperationCompleted, userState);
        }
        
        private void OnImportarProdutosOperationCompleted(object arg) {
            if ((this.ImportarProdutosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarProdutosCompleted(this, new ImportarProdutosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarOrgaoEmissorRG", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarOrgaoEmissorRG(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarOrgaoEmissorRG", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarOrgaoEmissorRGAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarOrgaoEmissorRGAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarOrgaoEmissorRGAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarOrgaoEmissorRGOperationCompleted == null)) {
                this.ImportarOrgaoEmissorRGOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarOrgaoEmissorRGOperationCompleted);
            }
            this.InvokeAsync("ImportarOrgaoEmissorRG", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarOrgaoEmissorRGOperationCompleted, userState);
        }
        
        private void OnImportarOrgaoEmissorRGOperationCompleted(object arg) {
            if ((this.ImportarOrgaoEmissorRGCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarOrgaoEmissorRGCompleted(this, new ImportarOrgaoEmissorRGCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarMarcas", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarMarcas(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarMarcas", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarMarcasAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarMarcasAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarMarcasAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarMarcasOperationCompleted == null)) {
                this.ImportarMarcasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarMarcasOperationCompleted);
            }
            this.InvokeAsync("ImportarMarcas", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarMarcasOperationCompleted, userState);
        }
        
        private void OnImportarMarcasOperationCompleted(object arg) {
            if ((this.ImportarMarcasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarMarcasCompleted(this, new ImportarMarcasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarEstadoCivil", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarEstadoCivil(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarEstadoCivil", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarEstadoCivilAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarEstadoCivilAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarEstadoCivilAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarEstadoCivilOperationCompleted == null)) {
                this.ImportarEstadoCivilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarEstadoCivilOperationCompleted);
            }
            this.InvokeAsync("ImportarEstadoCivil", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarEstadoCivilOperationCompleted, userState);
        }
        
        private void OnImportarEstadoCivilOperationCompleted(object arg) {
            if ((this.ImportarEstadoCivilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarEstadoCivilCompleted(this, new ImportarEstadoCivilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarTipoSituacaoResidencia", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarTipoSituacaoResidencia(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarTipoSituacaoResidencia", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarTipoSituacaoResidenciaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarTipoSituacaoResidenciaAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarTipoSituacaoResidenciaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarTipoSituacaoResidenciaOperationCompleted == null)) {
                this.ImportarTipoSituacaoResidenciaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarTipoSituacaoResidenciaOperationCompleted);
            }
            this.InvokeAsync("ImportarTipoSituacaoResidencia", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarTipoSituacaoResidenciaOperationCompleted, userState);
        }
        
        private void OnImportarTipoSituacaoResidenciaOperationCompleted(object arg) {
            if ((this.ImportarTipoSituacaoResidenciaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarTipoSituacaoResidenciaCompleted(this, new ImportarTipoSituacaoResidenciaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarTipoRelacionamento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarTipoRelacionamento(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarTipoRelacionamento", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarTipoRelacionamentoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarTipoRelacionamentoAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarTipoRelacionamentoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarTipoRelacionamentoOperationCompleted == null)) {
                this.ImportarTipoRelacionamentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarTipoRelacionamentoOperationCompleted);
            }
            this.InvokeAsync("ImportarTipoRelacionamento", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarTipoRelacionamentoOperationCompleted, userState);
        }
        
        private void OnImportarTipoRelacionamentoOperationCompleted(object arg) {
            if ((this.ImportarTipoRelacionamentoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarTipoRelacionamentoCompleted(this, new ImportarTipoRelacionamentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarFiliais", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarFiliais(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarFiliais", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarFiliaisAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarFiliaisAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarFiliaisAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarFiliaisOperationCompleted == null)) {
                this.ImportarFiliaisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarFiliaisOperationCompleted);
            }
            this.InvokeAsync("ImportarFiliais", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarFiliaisOperationCompleted, userState);
        }
        
        private void OnImportarFiliaisOperationCompleted(object arg) {
            if ((this.ImportarFiliaisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarFiliaisCompleted(this, new ImportarFiliaisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarPerfilSeguranca", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarPerfilSeguranca(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarPerfilSeguranca", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarPerfilSegurancaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarPerfilSegurancaAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarPerfilSegurancaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarPerfilSegurancaOperationCompleted == null)) {
                this.ImportarPerfilSegurancaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarPerfilSegurancaOperationCompleted);
            }
            this.InvokeAsync("ImportarPerfilSeguranca", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarPerfilSegurancaOperationCompleted, userState);
        }
        
        private void OnImportarPerfilSegurancaOperationCompleted(object arg) {
            if ((this.ImportarPerfilSegurancaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarPerfilSegurancaCompleted(this, new ImportarPerfilSegurancaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarTipoOperacao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarTipoOperacao(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarTipoOperacao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarTipoOperacaoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarTipoOperacaoAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarTipoOperacaoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarTipoOperacaoOperationCompleted == null)) {
                this.ImportarTipoOperacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarTipoOperacaoOperationCompleted);
            }
            this.InvokeAsync("ImportarTipoOperacao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarTipoOperacaoOperationCompleted, userState);
        }
        
        private void OnImportarTipoOperacaoOperationCompleted(object arg) {
            if ((this.ImportarTipoOperacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarTipoOperacaoCompleted(this, new ImportarTipoOperacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarApolice", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarApolice(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            object[] results = this.Invoke("ImportarApolice", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarApoliceAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco) {
            this.ImportarApoliceAsync(pGrupo, pEmpresa, pIdGerenciadoraRisco, null);
        }
        
        public void ImportarApoliceAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, object userState) {
            if ((this.ImportarApoliceOperationCompleted == null)) {
                this.ImportarApoliceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarApoliceOperationCompleted);
            }
            this.InvokeAsync("ImportarApolice", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRisco}, this.ImportarApoliceOperationCompleted, userState);
        }
        
        private void OnImportarApoliceOperationCompleted(object arg) {
            if ((this.ImportarApoliceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarApoliceCompleted(this, new ImportarApoliceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarTipoEndereco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarTipoEndereco(int pGrupo, int pEmpresa, int pIdGerenciadoraRIsco) {
            object[] results = this.Invoke("ImportarTipoEndereco", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRIsco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarTipoEnderecoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRIsco) {
            this.ImportarTipoEnderecoAsync(pGrupo, pEmpresa, pIdGerenciadoraRIsco, null);
        }
        
        public void ImportarTipoEnderecoAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRIsco, object userState) {
            if ((this.ImportarTipoEnderecoOperationCompleted == null)) {
                this.ImportarTipoEnderecoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarTipoEnderecoOperationCompleted);
            }
            this.InvokeAsync("ImportarTipoEndereco", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRIsco}, this.ImportarTipoEnderecoOperationCompleted, userState);
        }
        
        private void OnImportarTipoEnderecoOperationCompleted(object arg) {
            if ((this.ImportarTipoEnderecoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarTipoEnderecoCompleted(this, new ImportarTipoEnderecoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarMoeda", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ImportarMoeda(int pGrupo, int pEmpresa, int pIdGerenciadoraRIsco) {
            object[] results = this.Invoke("ImportarMoeda", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRIsco});
            return ((RetornoWSDrateVio)(results[0]));
        }
        
        public void ImportarMoedaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRIsco) {
            this.ImportarMoedaAsync(pGrupo, pEmpresa, pIdGerenciadoraRIsco, null);
        }
        
        public void ImportarMoedaAsync(int pGrupo, int pEmpresa, int pIdGerenciadoraRIsco, object userState) {
            if ((this.ImportarMoedaOperationCompleted == null)) {
                this.ImportarMoedaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarMoedaOperationCompleted);
            }
            this.InvokeAsync("ImportarMoeda", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGerenciadoraRIsco}, this.ImportarMoedaOperationCompleted, userState);
        }
        
        private void OnImportarMoedaOperationCompleted(object arg) {
            if ((this.ImportarMoedaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarMoedaCompleted(this, new ImportarMoedaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
