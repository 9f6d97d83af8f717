namespace Services.WS.ValePedagio {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValePedagioSoap", Namespace="DrateVio")]
    public class ValePedagio : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback TransmitirOperationCompleted;
        
        private System.Threading.SendOrPostCallback LiberarOperationCompleted;
        
        private System.Threading.SendOrPostCallback SincronizarOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarExtratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarPracaPedagioOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarCartaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback IncluirAtualizarCartaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuscarValorValePedagioOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarTagPedagioOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarSituacaoTagVeiculoOperationCompleted;
        
        private System.Threading.SendOrPostCallback PagarPedagioOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportarCidadesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObterReciboValePedagioOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ValePedagio() {
            this.Url = global::Services.Properties.Settings.Default.Services_WS_ValePedagio_ValePedagio;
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
        
        public event TransmitirCompletedEventHandler TransmitirCompleted;
        
        public event LiberarCompletedEventHandler LiberarCompleted;
        
        public event SincronizarCompletedEventHandler SincronizarCompleted;
        
        public event CancelarCompletedEventHandler CancelarCompleted;
        
        public event ImportarExtratoCompletedEventHandler ImportarExtratoCompleted;
        
        public event ImportarPracaPedagioCompletedEventHandler ImportarPracaPedagioCompleted;
        
        public event ConsultarCartaoCompletedEventHandler ConsultarCartaoCompleted;
        
        public event IncluirAtualizarCartaoCompletedEventHandler IncluirAtualizarCartaoCompleted;
        
        public event BuscarValorValePedagioCompletedEventHandler BuscarValorValePedagioCompleted;
        
        public event ConsultarTagPedagioCompletedEventHandler ConsultarTagPedagioCompleted;
        
        public event ConsultarSituacaoTagVeiculoCompletedEventHandler ConsultarSituacaoTagVeiculoCompleted;
        
        public event PagarPedagioCompletedEventHandler PagarPedagioCompleted;
        
        public event ImportarCidadesCompletedEventHandler ImportarCidadesCompleted;
        
        public event ObterReciboValePedagioCompletedEventHandler ObterReciboValePedagioCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Transmitir", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Transmitir(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Transmitir", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void TransmitirAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.TransmitirAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void TransmitirAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.TransmitirOperationCompleted == null)) {
                this.TransmitirOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransmitirOperationCompleted);
            }
            this.InvokeAsync("Transmitir", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.TransmitirOperationCompleted, userState);
        }
        
        private void OnTransmitirOperationCompleted(object arg) {
            if ((this.TransmitirCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransmitirCompleted(this, new TransmitirCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Liberar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Liberar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Liberar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void LiberarAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.LiberarAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void LiberarAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.LiberarOperationCompleted == null)) {
                this.LiberarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLiberarOperationCompleted);
            }
            this.InvokeAsync("Liberar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.LiberarOperationCompleted, userState);
        }
        
        private void OnLiberarOperationCompleted(object arg) {
            if ((this.LiberarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LiberarCompleted(this, new LiberarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Sincronizar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Sincronizar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Sincronizar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void SincronizarAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.SincronizarAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void SincronizarAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.SincronizarOperationCompleted == null)) {
                this.SincronizarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSincronizarOperationCompleted);
            }
            this.InvokeAsync("Sincronizar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.SincronizarOperationCompleted, userState);
        }
        
        private void OnSincronizarOperationCompleted(object arg) {
            if ((this.SincronizarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SincronizarCompleted(this, new SincronizarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Cancelar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Cancelar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void CancelarAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.CancelarAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void CancelarAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.CancelarOperationCompleted == null)) {
                this.CancelarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarOperationCompleted);
            }
            this.InvokeAsync("Cancelar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.CancelarOperationCompleted, userState);
        }
        
        private void OnCancelarOperationCompleted(object arg) {
            if ((this.CancelarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCompleted(this, new CancelarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarExtrato", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio ImportarExtrato(int pGrupo, int pEmpresa) {
            object[] results = this.Invoke("ImportarExtrato", new object[] {
                        pGrupo,
                        pEmpresa});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void ImportarExtratoAsync(int pGrupo, int pEmpresa) {
            this.ImportarExtratoAsync(pGrupo, pEmpresa, null);
        }
        
        public void ImportarExtratoAsync(int pGrupo, int pEmpresa, object userState) {
            if ((this.ImportarExtratoOperationCompleted == null)) {
                this.ImportarExtratoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarExtratoOperationCompleted);
            }
            this.InvokeAsync("ImportarExtrato", new object[] {
                        pGrupo,
                        pEmpresa}, this.ImportarExtratoOperationCompleted, userState);
        }
        
        private void OnImportarExtratoOperationCompleted(object arg) {
            if ((this.ImportarExtratoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarExtratoCompleted(this, new ImportarExtratoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarPracaPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio ImportarPracaPedagio(int pGrupo, int pEmpresa) {
            object[] results = this.Invoke("ImportarPracaPedagio", new object[] {
                        pGrupo,
                        pEmpresa});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void ImportarPracaPedagioAsync(int pGrupo, int pEmpresa) {
            this.ImportarPracaPedagioAsync(pGrupo, pEmpresa, null);
        }
        
        public void ImportarPracaPedagioAsync(int pGrupo, int pEmpresa, object userState) {
            if ((this.ImportarPracaPedagioOperationCompleted == null)) {
                this.ImportarPracaPedagioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarPracaPedagioOperationCompleted);
            }
            this.InvokeAsync("ImportarPracaPedagio", new object[] {
                        pGrupo,
                        pEmpresa}, this.ImportarPracaPedagioOperationCompleted, userState);
        }
        
        private void OnImportarPracaPedagioOperationCompleted(object arg) {
            if ((this.ImportarPracaPedagioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarPracaPedagioCompleted(this, new ImportarPracaPedagioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarCartao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio ConsultarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("ConsultarCartao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void ConsultarCartaoAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.ConsultarCartaoAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void ConsultarCartaoAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.ConsultarCartaoOperationCompleted == null)) {
                this.ConsultarCartaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarCartaoOperationCompleted);
            }
            this.InvokeAsync("ConsultarCartao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.ConsultarCartaoOperationCompleted, userState);
        }
        
        private void OnConsultarCartaoOperationCompleted(object arg) {
            if ((this.ConsultarCartaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarCartaoCompleted(this, new ConsultarCartaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/IncluirAtualizarCartao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio IncluirAtualizarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("IncluirAtualizarCartao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void IncluirAtualizarCartaoAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.IncluirAtualizarCartaoAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void IncluirAtualizarCartaoAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.IncluirAtualizarCartaoOperationCompleted == null)) {
                this.IncluirAtualizarCartaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIncluirAtualizarCartaoOperationCompleted);
            }
            this.InvokeAsync("IncluirAtualizarCartao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.IncluirAtualizarCartaoOperationCompleted, userState);
        }
        
        private void OnIncluirAtualizarCartaoOperationCompleted(object arg) {
            if ((this.IncluirAtualizarCartaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IncluirAtualizarCartaoCompleted(this, new IncluirAtualizarCartaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/BuscarValorValePedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("BuscarValorValePedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void BuscarValorValePedagioAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.BuscarValorValePedagioAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void BuscarValorValePedagioAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.BuscarValorValePedagioOperationCompleted == null)) {
                this.BuscarValorValePedagioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuscarValorValePedagioOperationCompleted);
            }
            this.InvokeAsync("BuscarValorValePedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.BuscarValorValePedagioOperationCompleted, userState);
        }
        
        private void OnBuscarValorValePedagioOperationCompleted(object arg) {
            if ((this.BuscarValorValePedagioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuscarValorValePedagioCompleted(this, new BuscarValorValePedagioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarTagPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, int pAdministradora) {
            object[] results = this.Invoke("ConsultarTagPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pNumeroTag,
                        pPlaca,
                        pCodigoCadastroFavorecido,
                        pAdministradora});
            return ((RetornoWSTag)(results[0]));
        }
        
        public void ConsultarTagPedagioAsync(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, int pAdministradora) {
            this.ConsultarTagPedagioAsync(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastroFavorecido, pAdministradora, null);
        }
        
        public void ConsultarTagPedagioAsync(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, int pAdministradora, object userState) {
            if ((this.ConsultarTagPedagioOperationCompleted == null)) {
                this.ConsultarTagPedagioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarTagPedagioOperationCompleted);
            }
            this.InvokeAsync("ConsultarTagPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pNumeroTag,
                        pPlaca,
                        pCodigoCadastroFavorecido,
                        pAdministradora}, this.ConsultarTagPedagioOperationCompleted, userState);
        }
        
        private void OnConsultarTagPedagioOperationCompleted(object arg) {
            if ((this.ConsultarTagPedagioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarTagPedagioCompleted(this, new ConsultarTagPedagioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarSituacaoTagVeiculo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSTag ConsultarSituacaoTagVeiculo(int pGrupo, int pEmpresa, string pPlaca, int pAdministradora) {
            object[] results = this.Invoke("ConsultarSituacaoTagVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pPlaca,
                        pAdministradora});
            return ((RetornoWSTag)(results[0]));
        }
        
        public void ConsultarSituacaoTagVeiculoAsync(int pGrupo, int pEmpresa, string pPlaca, int pAdministradora) {
            this.ConsultarSituacaoTagVeiculoAsync(pGrupo, pEmpresa, pPlaca, pAdministradora, null);
        }
        
        public void ConsultarSituacaoTagVeiculoAsync(int pGrupo, int pEmpresa, string pPlaca, int pAdministradora, object userState) {
            if ((this.ConsultarSituacaoTagVeiculoOperationCompleted == null)) {
                this.ConsultarSituacaoTagVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarSituacaoTagVeiculoOperationCompleted);
            }
            this.InvokeAsync("ConsultarSituacaoTagVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pPlaca,
                        pAdministradora}, this.ConsultarSituacaoTagVeiculoOperationCompleted, userState);
        }
        
        private void OnConsultarSituacaoTagVeiculoOperationCompleted(object arg) {
            if ((this.ConsultarSituacaoTagVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarSituacaoTagVeiculoCompleted(this, new ConsultarSituacaoTagVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PagarPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio PagarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("PagarPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void PagarPedagioAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.PagarPedagioAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void PagarPedagioAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.PagarPedagioOperationCompleted == null)) {
                this.PagarPedagioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPagarPedagioOperationCompleted);
            }
            this.InvokeAsync("PagarPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.PagarPedagioOperationCompleted, userState);
        }
        
        private void OnPagarPedagioOperationCompleted(object arg) {
            if ((this.PagarPedagioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PagarPedagioCompleted(this, new PagarPedagioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarCidades", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio ImportarCidades(int pGrupo, int pEmpresa, int pAdministradora) {
            object[] results = this.Invoke("ImportarCidades", new object[] {
                        pGrupo,
                        pEmpresa,
                        pAdministradora});
            return ((RetornoValePedagio)(results[0]));
        }
        
        public void ImportarCidadesAsync(int pGrupo, int pEmpresa, int pAdministradora) {
            this.ImportarCidadesAsync(pGrupo, pEmpresa, pAdministradora, null);
        }
        
        public void ImportarCidadesAsync(int pGrupo, int pEmpresa, int pAdministradora, object userState) {
            if ((this.ImportarCidadesOperationCompleted == null)) {
                this.ImportarCidadesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportarCidadesOperationCompleted);
            }
            this.InvokeAsync("ImportarCidades", new object[] {
                        pGrupo,
                        pEmpresa,
                        pAdministradora}, this.ImportarCidadesOperationCompleted, userState);
        }
        
        private void OnImportarCidadesOperationCompleted(object arg) {
            if ((this.ImportarCidadesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportarCidadesCompleted(this, new ImportarCidadesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ObterReciboValePedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagioRecibo ObterReciboValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("ObterReciboValePedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagioRecibo)(results[0]));
        }
        
        public void ObterReciboValePedagioAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            this.ObterReciboValePedagioAsync(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        
        public void ObterReciboValePedagioAsync(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, object userState) {
            if ((this.ObterReciboValePedagioOperationCompleted == null)) {
                this.ObterReciboValePedagioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObterReciboValePedagioOperationCompleted);
            }
            this.InvokeAsync("ObterReciboValePedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia}, this.ObterReciboValePedagioOperationCompleted, userState);
        }
        
        private void OnObterReciboValePedagioOperationCompleted(object arg) {
            if ((this.ObterReciboValePedagioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObterReciboValePedagioCompleted(this, new ObterReciboValePedagioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
