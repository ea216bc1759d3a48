using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace velveRex.Droid.zalranexWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public enum eValidaZALRANEXDias
    {
        
        Inmediata,
        
        Dia1,
        
        Dia2,
        
        Dia5,
        
        Dia7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public class typNotifPersonalizadamnuPerfil
    {
        
        private double notifPersonalizadaField;
        
        private double mnuPerfilField;
        
        private string descPerfilField;
        
        private string descGrupoField;
        
        public double NotifPersonalizada
        {
            get
            {
                return this.notifPersonalizadaField;
            }
            set
            {
                this.notifPersonalizadaField = value;
            }
        }
        
        public double mnuPerfil
        {
            get
            {
                return this.mnuPerfilField;
            }
            set
            {
                this.mnuPerfilField = value;
            }
        }
        
        public string DescPerfil
        {
            get
            {
                return this.descPerfilField;
            }
            set
            {
                this.descPerfilField = value;
            }
        }
        
        public string DescGrupo
        {
            get
            {
                return this.descGrupoField;
            }
            set
            {
                this.descGrupoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public class typNotifPersonalizadaDatoAdjunto
    {
        
        private double iDTablaField;
        
        private double notifPersonalizadaField;
        
        private string archivoField;
        
        private byte[] dataField;
        
        public double IDTabla
        {
            get
            {
                return this.iDTablaField;
            }
            set
            {
                this.iDTablaField = value;
            }
        }
        
        public double NotifPersonalizada
        {
            get
            {
                return this.notifPersonalizadaField;
            }
            set
            {
                this.notifPersonalizadaField = value;
            }
        }
        
        public string Archivo
        {
            get
            {
                return this.archivoField;
            }
            set
            {
                this.archivoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public class typNotifPersonalizadaGrupo
    {
        
        private double notifPersonalizadaField;
        
        private string grupoDistribucionField;
        
        private string descGrupoField;
        
        private string dirEmailField;
        
        private string celularField;
        
        private CheckState enviaEmailField;
        
        private CheckState enviaSmsField;
        
        private double clienteContactoField;
        
        public double NotifPersonalizada
        {
            get
            {
                return this.notifPersonalizadaField;
            }
            set
            {
                this.notifPersonalizadaField = value;
            }
        }
        
        public string GrupoDistribucion
        {
            get
            {
                return this.grupoDistribucionField;
            }
            set
            {
                this.grupoDistribucionField = value;
            }
        }
        
        public string DescGrupo
        {
            get
            {
                return this.descGrupoField;
            }
            set
            {
                this.descGrupoField = value;
            }
        }
        
        public string DirEmail
        {
            get
            {
                return this.dirEmailField;
            }
            set
            {
                this.dirEmailField = value;
            }
        }
        
        public string Celular
        {
            get
            {
                return this.celularField;
            }
            set
            {
                this.celularField = value;
            }
        }
        
        public CheckState EnviaEmail
        {
            get
            {
                return this.enviaEmailField;
            }
            set
            {
                this.enviaEmailField = value;
            }
        }
        
        public CheckState EnviaSms
        {
            get
            {
                return this.enviaSmsField;
            }
            set
            {
                this.enviaSmsField = value;
            }
        }
        
        public double ClienteContacto
        {
            get
            {
                return this.clienteContactoField;
            }
            set
            {
                this.clienteContactoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public class typNotifPersonalizada
    {
        
        private double iDTablaField;
        
        private string descripcionField;
        
        private string textoSMSField;
        
        private string textoEMailField;
        
        private System.DateTime fechaEnvioField;
        
        private string emailAsuntoField;
        
        private eFormato emailFormatoField;
        
        private CheckState pDUField;
        
        private CheckState validaZALRANEXField;
        
        private eValidaZALRANEXDias validaZALRANEXDiasField;
        
        private CheckState internaField;
        
        private CheckState enviaPushField;
        
        private typNotifPersonalizadaGrupo[] gruposDistribucionField;
        
        private typNotifPersonalizadaDatoAdjunto[] datosAdjuntosField;
        
        private typNotifPersonalizadamnuPerfil[] perfilesField;
        
        private CheckState permiteRespuestaField;
        
        private string numeroRespuestaField;
        
        public double IDTabla
        {
            get
            {
                return this.iDTablaField;
            }
            set
            {
                this.iDTablaField = value;
            }
        }
        
        public string Descripcion
        {
            get
            {
                return this.descripcionField;
            }
            set
            {
                this.descripcionField = value;
            }
        }
        
        public string TextoSMS
        {
            get
            {
                return this.textoSMSField;
            }
            set
            {
                this.textoSMSField = value;
            }
        }
        
        public string TextoEMail
        {
            get
            {
                return this.textoEMailField;
            }
            set
            {
                this.textoEMailField = value;
            }
        }
        
        public System.DateTime FechaEnvio
        {
            get
            {
                return this.fechaEnvioField;
            }
            set
            {
                this.fechaEnvioField = value;
            }
        }
        
        public string EmailAsunto
        {
            get
            {
                return this.emailAsuntoField;
            }
            set
            {
                this.emailAsuntoField = value;
            }
        }
        
        public eFormato EmailFormato
        {
            get
            {
                return this.emailFormatoField;
            }
            set
            {
                this.emailFormatoField = value;
            }
        }
        
        public CheckState PDU
        {
            get
            {
                return this.pDUField;
            }
            set
            {
                this.pDUField = value;
            }
        }
        
        public CheckState ValidaZALRANEX
        {
            get
            {
                return this.validaZALRANEXField;
            }
            set
            {
                this.validaZALRANEXField = value;
            }
        }
        
        public eValidaZALRANEXDias ValidaZALRANEXDias
        {
            get
            {
                return this.validaZALRANEXDiasField;
            }
            set
            {
                this.validaZALRANEXDiasField = value;
            }
        }
        
        public CheckState Interna
        {
            get
            {
                return this.internaField;
            }
            set
            {
                this.internaField = value;
            }
        }
        
        public CheckState EnviaPush
        {
            get
            {
                return this.enviaPushField;
            }
            set
            {
                this.enviaPushField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public typNotifPersonalizadaGrupo[] GruposDistribucion
        {
            get
            {
                return this.gruposDistribucionField;
            }
            set
            {
                this.gruposDistribucionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public typNotifPersonalizadaDatoAdjunto[] DatosAdjuntos
        {
            get
            {
                return this.datosAdjuntosField;
            }
            set
            {
                this.datosAdjuntosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public typNotifPersonalizadamnuPerfil[] Perfiles
        {
            get
            {
                return this.perfilesField;
            }
            set
            {
                this.perfilesField = value;
            }
        }
        
        public CheckState PermiteRespuesta
        {
            get
            {
                return this.permiteRespuestaField;
            }
            set
            {
                this.permiteRespuestaField = value;
            }
        }
        
        public string NumeroRespuesta
        {
            get
            {
                return this.numeroRespuestaField;
            }
            set
            {
                this.numeroRespuestaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rentevel.com/webservice/ServiceNotificacion/")]
    public class typNotificacion
    {
        
        private double contactoField;
        
        private double mnuPerfilField;
        
        private string textoSMSField;
        
        private string textoEMailField;
        
        private CheckState enviaSMSField;
        
        private System.DateTime fechaSMSField;
        
        private string errorSMSField;
        
        private CheckState enviaEMailField;
        
        private System.DateTime fechaEMailField;
        
        private string errorEMailField;
        
        private double iDTablaOrigenField;
        
        private string numeroSMSField;
        
        private string direccionEMailField;
        
        private byte[] informeField;
        
        private string emailAsuntoField;
        
        private eFormato emailFormatoField;
        
        private CheckState pDUField;
        
        private CheckState reservadoField;
        
        private System.DateTime fechaReservaField;
        
        private CheckState enviaZALRANEXField;
        
        private CheckState validaZALRANEXField;
        
        private System.DateTime validaZALRANEXFechaField;
        
        private string extensionField;
        
        private eModulo moduloField;
        
        private CheckState enviaPushField;
        
        private string errorPushField;
        
        private CheckState permiteRespuestaField;
        
        private string numeroRespuestaField;
        
        private string appTokenField;
        
        private string destinoField;
        
        private string valorParametroField;
        
        private typNotifPersonalizada recNotifPersonalizadaField;
        
        private double iDTablaField;
        
        public double Contacto
        {
            get
            {
                return this.contactoField;
            }
            set
            {
                this.contactoField = value;
            }
        }
        
        public double mnuPerfil
        {
            get
            {
                return this.mnuPerfilField;
            }
            set
            {
                this.mnuPerfilField = value;
            }
        }
        
        public string TextoSMS
        {
            get
            {
                return this.textoSMSField;
            }
            set
            {
                this.textoSMSField = value;
            }
        }
        
        public string TextoEMail
        {
            get
            {
                return this.textoEMailField;
            }
            set
            {
                this.textoEMailField = value;
            }
        }
        
        public CheckState EnviaSMS
        {
            get
            {
                return this.enviaSMSField;
            }
            set
            {
                this.enviaSMSField = value;
            }
        }
        
        public System.DateTime FechaSMS
        {
            get
            {
                return this.fechaSMSField;
            }
            set
            {
                this.fechaSMSField = value;
            }
        }
        
        public string ErrorSMS
        {
            get
            {
                return this.errorSMSField;
            }
            set
            {
                this.errorSMSField = value;
            }
        }
        
        public CheckState EnviaEMail
        {
            get
            {
                return this.enviaEMailField;
            }
            set
            {
                this.enviaEMailField = value;
            }
        }
        
        public System.DateTime FechaEMail
        {
            get
            {
                return this.fechaEMailField;
            }
            set
            {
                this.fechaEMailField = value;
            }
        }
        
        public string ErrorEMail
        {
            get
            {
                return this.errorEMailField;
            }
            set
            {
                this.errorEMailField = value;
            }
        }
        
        public double IDTablaOrigen
        {
            get
            {
                return this.iDTablaOrigenField;
            }
            set
            {
                this.iDTablaOrigenField = value;
            }
        }
        
        public string NumeroSMS
        {
            get
            {
                return this.numeroSMSField;
            }
            set
            {
                this.numeroSMSField = value;
            }
        }
        
        public string DireccionEMail
        {
            get
            {
                return this.direccionEMailField;
            }
            set
            {
                this.direccionEMailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Informe
        {
            get
            {
                return this.informeField;
            }
            set
            {
                this.informeField = value;
            }
        }
        
        public string EmailAsunto
        {
            get
            {
                return this.emailAsuntoField;
            }
            set
            {
                this.emailAsuntoField = value;
            }
        }
        
        public eFormato EmailFormato
        {
            get
            {
                return this.emailFormatoField;
            }
            set
            {
                this.emailFormatoField = value;
            }
        }
        
        public CheckState PDU
        {
            get
            {
                return this.pDUField;
            }
            set
            {
                this.pDUField = value;
            }
        }
        
        public CheckState Reservado
        {
            get
            {
                return this.reservadoField;
            }
            set
            {
                this.reservadoField = value;
            }
        }
        
        public System.DateTime FechaReserva
        {
            get
            {
                return this.fechaReservaField;
            }
            set
            {
                this.fechaReservaField = value;
            }
        }
        
        public CheckState EnviaZALRANEX
        {
            get
            {
                return this.enviaZALRANEXField;
            }
            set
            {
                this.enviaZALRANEXField = value;
            }
        }
        
        public CheckState ValidaZALRANEX
        {
            get
            {
                return this.validaZALRANEXField;
            }
            set
            {
                this.validaZALRANEXField = value;
            }
        }
        
        public System.DateTime ValidaZALRANEXFecha
        {
            get
            {
                return this.validaZALRANEXFechaField;
            }
            set
            {
                this.validaZALRANEXFechaField = value;
            }
        }
        
        public string Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }
        
        public eModulo Modulo
        {
            get
            {
                return this.moduloField;
            }
            set
            {
                this.moduloField = value;
            }
        }
        
        public CheckState EnviaPush
        {
            get
            {
                return this.enviaPushField;
            }
            set
            {
                this.enviaPushField = value;
            }
        }
        
        public string ErrorPush
        {
            get
            {
                return this.errorPushField;
            }
            set
            {
                this.errorPushField = value;
            }
        }
        
        public CheckState PermiteRespuesta
        {
            get
            {
                return this.permiteRespuestaField;
            }
            set
            {
                this.permiteRespuestaField = value;
            }
        }
        
        public string NumeroRespuesta
        {
            get
            {
                return this.numeroRespuestaField;
            }
            set
            {
                this.numeroRespuestaField = value;
            }
        }
        
        public string AppToken
        {
            get
            {
                return this.appTokenField;
            }
            set
            {
                this.appTokenField = value;
            }
        }
        
        public string Destino
        {
            get
            {
                return this.destinoField;
            }
            set
            {
                this.destinoField = value;
            }
        }
        
        public string ValorParametro
        {
            get
            {
                return this.valorParametroField;
            }
            set
            {
                this.valorParametroField = value;
            }
        }
        
        public typNotifPersonalizada recNotifPersonalizada
        {
            get
            {
                return this.recNotifPersonalizadaField;
            }
            set
            {
                this.recNotifPersonalizadaField = value;
            }
        }
        
        public double IDTabla
        {
            get
            {
                return this.iDTablaField;
            }
            set
            {
                this.iDTablaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaAutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ConsultaAutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public typNotificacion[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((typNotificacion[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaFechaAutPorIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ConsultaFechaAutPorIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public typNotificacion[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((typNotificacion[])(this.results[0]));
            }
        }
    }
}
