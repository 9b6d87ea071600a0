namespace GUI.RemoteExceptionLog {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ErrorLogServiceSoap", Namespace="http://www.errorlog.example/webservices/")]
    public class ErrorLogService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SubmitExceptionOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ErrorLogService() {
            this.Url = global::GUI.Properties.Settings.Default.Cuttermaran_RemoteExceptionLog_ErrorLogService;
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
        
        public event SubmitExceptionCompletedEventHandler SubmitExceptionCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.errorlog.example/webservices/SubmitException", RequestNamespace="http://www.errorlog.example/webservices/", ResponseNamespace="http://www.errorlog.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitException(string version, string exceptionText) {
            object[] results = this.Invoke("SubmitException", new object[] {
                        version,
                        exceptionText});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginSubmitException(string version, string exceptionText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitException", new object[] {
                        version,
                        exceptionText}, callback, asyncState);
        }
        
        public string EndSubmitException(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void SubmitExceptionAsync(string version, string exceptionText) {
            this.SubmitExceptionAsync(version, exceptionText, null);
        }
        
        public void SubmitExceptionAsync(string version, string exceptionText, object userState) {
            if ((this.SubmitExceptionOperationCompleted == null)) {
                this.SubmitExceptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitExceptionOperationCompleted);
            }
            this.InvokeAsync("SubmitException", new object[] {
                        version,
                        exceptionText}, this.SubmitExceptionOperationCompleted, userState);
        }
        
        private void OnSubmitExceptionOperationCompleted(object arg) {
            if ((this.SubmitExceptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitExceptionCompleted(this, new SubmitExceptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SubmitExceptionCompletedEventHandler(object sender, SubmitExceptionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SubmitExceptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SubmitExceptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
