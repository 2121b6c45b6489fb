namespace Serenade.Windows.Inventory.authservice {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthServiceSoap", Namespace="http://tempuri.org/")]
    public partial class AuthService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AuthenticateOperationCompleted;
        
        /// <remarks/>
        public AuthService() {
            this.Url = global::Serenade.Windows.Inventory.Properties.Settings.Default.Serenade_Windows_Inventory_authservice_AuthService;
        }
        
        /// <remarks/>
        public event AuthenticateCompletedEventHandler AuthenticateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Authenticate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Authenticate(string CustomerID) {
            object[] results = this.Invoke("Authenticate", new object[] {
                        CustomerID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AuthenticateAsync(string CustomerID) {
            this.AuthenticateAsync(CustomerID, null);
        }
        
        /// <remarks/>
        public void AuthenticateAsync(string CustomerID, object userState) {
            if ((this.AuthenticateOperationCompleted == null)) {
                this.AuthenticateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenticateOperationCompleted);
            }
            this.InvokeAsync("Authenticate", new object[] {
                        CustomerID}, this.AuthenticateOperationCompleted, userState);
        }
        
        private void OnAuthenticateOperationCompleted(object arg) {
            if ((this.AuthenticateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthenticateCompleted(this, new AuthenticateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void AuthenticateCompletedEventHandler(object sender, AuthenticateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public partial class AuthenticateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuthenticateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}

namespace Serenade.Windows.Inventory.dataservice {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataServiceSoap", Namespace="http://tempuri.org/")]
    public partial class DataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetComputerDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateComputerDataOperationCompleted;
        
        /// <remarks/>
        public DataService() {
            this.Url = global::Serenade.Windows.Inventory.Properties.Settings.Default.Serenade_Windows_Inventory_dataservice_DataService;
        }
        
        /// <remarks/>
        public event GetComputerDataCompletedEventHandler GetComputerDataCompleted;
        
        /// <remarks/>
        public event UpdateComputerDataCompletedEventHandler UpdateComputerDataCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetComputerData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetComputerData(string UUID) {
            object[] results = this.Invoke("GetComputerData", new object[] {
                        UUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetComputerDataAsync(string UUID) {
            this.GetComputerDataAsync(UUID, null);
        }
        
        /// <remarks/>
        public void GetComputerDataAsync(string UUID, object userState) {
            if ((this.GetComputerDataOperationCompleted == null)) {
                this.GetComputerDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComputerDataOperationCompleted);
            }
            this.InvokeAsync("GetComputerData", new object[] {
                        UUID}, this.GetComputerDataOperationCompleted, userState);
        }
        
        private void OnGetComputerDataOperationCompleted(object arg) {
            if ((this.GetComputerDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComputerDataCompleted(this, new GetComputerDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateComputerData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateComputerData(string UUID, System.Data.DataSet dsComputerData) {
            object[] results = this.Invoke("UpdateComputerData", new object[] {
                        UUID, dsComputerData});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateComputerDataAsync(string UUID, System.Data.DataSet dsComputerData) {
            this.UpdateComputerDataAsync(UUID, dsComputerData, null);
        }
        
        /// <remarks/>
        public void UpdateComputerDataAsync(string UUID, System.Data.DataSet dsComputerData, object userState) {
            if ((this.UpdateComputerDataOperationCompleted == null)) {
                this.UpdateComputerDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateComputerDataOperationCompleted);
            }
            this.InvokeAsync("UpdateComputerData", new object[] {
                        UUID, dsComputerData}, this.UpdateComputerDataOperationCompleted, userState);
        }
        
        private void OnUpdateComputerDataOperationCompleted(object arg) {
            if ((this.UpdateComputerDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateComputerDataCompleted(this, new UpdateComputerDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void GetComputerDataCompletedEventHandler(object sender, GetComputerDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void UpdateComputerDataCompletedEventHandler(object sender, UpdateComputerDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public partial class GetComputerDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetComputerDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public partial class UpdateComputerDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateComputerDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
