namespace velveRex.Droid.zalranexWebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceNotificacionSoap", Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public class ServiceNotificacion : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback ConfirmarAutOperationCompleted;

        private AuthenticationHeader authenticationHeaderValueField;

        private System.Threading.SendOrPostCallback ConfirmarOperationCompleted;

        private System.Threading.SendOrPostCallback ConsultaAutOperationCompleted;

        private System.Threading.SendOrPostCallback ConsultaOperationCompleted;

        private System.Threading.SendOrPostCallback ConsultaFechaAutOperationCompleted;

        private System.Threading.SendOrPostCallback ConsultaFechaAutPorIDOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ServiceNotificacion() {
            this.Url = "http://localhost/ssgwebservice/servicenotificacion.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public AuthenticationHeader AuthenticationHeaderValue {
            get {
                return this.authenticationHeaderValueField;
            }
            set {
                this.authenticationHeaderValueField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public event ConfirmarAutCompletedEventHandler ConfirmarAutCompleted;
        
        /// <remarks/>
        public event ConfirmarCompletedEventHandler ConfirmarCompleted;
        
        /// <remarks/>
        public event ConsultaAutCompletedEventHandler ConsultaAutCompleted;
        
        /// <remarks/>
        public event ConsultaCompletedEventHandler ConsultaCompleted;
        
        /// <remarks/>
        public event ConsultaFechaAutCompletedEventHandler ConsultaFechaAutCompleted;
        
        /// <remarks/>
        public event ConsultaFechaAutPorIDCompletedEventHandler ConsultaFechaAutPorIDCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.rentevel.com/webservice/ServiceNotificacion/ConfirmarAut", RequestNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", ResponseNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfirmarAut(AuthenticationHeader Aut, double IDTabla) {
            this.Invoke("ConfirmarAut", new object[] {
                        Aut,
                        IDTabla});
        }
        
        /// <remarks/>
        public void ConfirmarAutAsync(AuthenticationHeader Aut, double IDTabla) {
            this.ConfirmarAutAsync(Aut, IDTabla, null);
        }
        
        /// <remarks/>
        public void ConfirmarAutAsync(AuthenticationHeader Aut, double IDTabla, object userState) {
            if ((this.ConfirmarAutOperationCompleted == null)) {
                this.ConfirmarAutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmarAutOperationCompleted);
            }
            this.InvokeAsync("ConfirmarAut", new object[] {
                        Aut,
                        IDTabla}, this.ConfirmarAutOperationCompleted, userState);
        }
        
        private void OnConfirmarAutOperationCompleted(object arg) {
            if ((this.ConfirmarAutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmarAutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.rentevel.com/webservice/ServiceNotificacion/Confirmar", RequestNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", ResponseNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationHeaderValue")]
        public void Confirmar(double IDTabla) {
            this.Invoke("Confirmar", new object[] {
                        IDTabla});
        }
        
        /// <remarks/>
        public void ConfirmarAsync(double IDTabla) {
            this.ConfirmarAsync(IDTabla, null);
        }
        
        /// <remarks/>
        public void ConfirmarAsync(double IDTabla, object userState) {
            if ((this.ConfirmarOperationCompleted == null)) {
                this.ConfirmarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmarOperationCompleted);
            }
            this.InvokeAsync("Confirmar", new object[] {
                        IDTabla}, this.ConfirmarOperationCompleted, userState);
        }
        
        private void OnConfirmarOperationCompleted(object arg) {
            if ((this.ConfirmarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmarCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.rentevel.com/webservice/ServiceNotificacion/ConsultaAut", RequestNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", ResponseNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public typNotificacion[] ConsultaAut(AuthenticationHeader Aut) {
            object[] results = this.Invoke("ConsultaAut", new object[] {
                        Aut});
            return ((typNotificacion[])(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaAutAsync(AuthenticationHeader Aut) {
            this.ConsultaAutAsync(Aut, null);
        }
        
        /// <remarks/>
        public void ConsultaAutAsync(AuthenticationHeader Aut, object userState) {
            if ((this.ConsultaAutOperationCompleted == null)) {
                this.ConsultaAutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaAutOperationCompleted);
            }
            this.InvokeAsync("ConsultaAut", new object[] {
                        Aut}, this.ConsultaAutOperationCompleted, userState);
        }
        
        private void OnConsultaAutOperationCompleted(object arg) {
            if ((this.ConsultaAutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaAutCompleted(this, new ConsultaAutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.rentevel.com/webservice/ServiceNotificacion/Consulta", RequestNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", ResponseNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationHeaderValue")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public typNotificacion[] Consulta() {
            object[] results = this.Invoke("Consulta", new object[0]);
            return ((typNotificacion[])(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaAsync() {
            this.ConsultaAsync(null);
        }
        
        /// <remarks/>
        public void ConsultaAsync(object userState) {
            if ((this.ConsultaOperationCompleted == null)) {
                this.ConsultaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaOperationCompleted);
            }
            this.InvokeAsync("Consulta", new object[0], this.ConsultaOperationCompleted, userState);
        }
        
        private void OnConsultaOperationCompleted(object arg) {
            if ((this.ConsultaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaCompleted(this, new ConsultaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.rentevel.com/webservice/ServiceNotificacion/ConsultaFechaAut", RequestNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", ResponseNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public typNotificacion[] ConsultaFechaAut(AuthenticationHeader Aut, System.DateTime Desde) {
            object[] results = this.Invoke("ConsultaFechaAut", new object[] {
                        Aut,
                        Desde});
            return ((typNotificacion[])(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaFechaAutAsync(AuthenticationHeader Aut, System.DateTime Desde) {
            this.ConsultaFechaAutAsync(Aut, Desde, null);
        }
        
        /// <remarks/>
        public void ConsultaFechaAutAsync(AuthenticationHeader Aut, System.DateTime Desde, object userState) {
            if ((this.ConsultaFechaAutOperationCompleted == null)) {
                this.ConsultaFechaAutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaFechaAutOperationCompleted);
            }
            this.InvokeAsync("ConsultaFechaAut", new object[] {
                        Aut,
                        Desde}, this.ConsultaFechaAutOperationCompleted, userState);
        }
        
        private void OnConsultaFechaAutOperationCompleted(object arg) {
            if ((this.ConsultaFechaAutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaFechaAutCompleted(this, new ConsultaFechaAutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.rentevel.com/webservice/ServiceNotificacion/ConsultaFechaAutPorID", RequestNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", ResponseNamespace="http://www.rentevel.com/webservice/ServiceNotificacion/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public typNotificacion[] ConsultaFechaAutPorID(AutorizacionSesion Aut, System.DateTime Desde) {
            object[] results = this.Invoke("ConsultaFechaAutPorID", new object[] {
                        Aut,
                        Desde});
            return ((typNotificacion[])(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaFechaAutPorIDAsync(AutorizacionSesion Aut, System.DateTime Desde) {
            this.ConsultaFechaAutPorIDAsync(Aut, Desde, null);
        }
        
        /// <remarks/>
        public void ConsultaFechaAutPorIDAsync(AutorizacionSesion Aut, System.DateTime Desde, object userState) {
            if ((this.ConsultaFechaAutPorIDOperationCompleted == null)) {
                this.ConsultaFechaAutPorIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaFechaAutPorIDOperationCompleted);
            }
            this.InvokeAsync("ConsultaFechaAutPorID", new object[] {
                        Aut,
                        Desde}, this.ConsultaFechaAutPorIDOperationCompleted, userState);
        }
        
        private void OnConsultaFechaAutPorIDOperationCompleted(object arg) {
            if ((this.ConsultaFechaAutPorIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaFechaAutPorIDCompleted(this, new ConsultaFechaAutPorIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/", IsNullable=false)]
    public class AuthenticationHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string usernameField;
        
        private string passwordField;
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public class AutorizacionSesion {
        
        private string iDDispositivoField;
        
        private AuthenticationHeader autenticacionField;
        
        private string appTokenField;
        
        private eTipo tipoField;
        
        private string descripcionField;
        
        /// <remarks/>
        public string IDDispositivo {
            get {
                return this.iDDispositivoField;
            }
            set {
                this.iDDispositivoField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationHeader Autenticacion {
            get {
                return this.autenticacionField;
            }
            set {
                this.autenticacionField = value;
            }
        }
        
        /// <remarks/>
        public string AppToken {
            get {
                return this.appTokenField;
            }
            set {
                this.appTokenField = value;
            }
        }
        
        /// <remarks/>
        public eTipo Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
}
