// Stand-in for the company's notification web service (ASMX ServiceNotificacion, SOAP 1.1,
// document/literal): the contract of the operations the app calls and the types they carry,
// written so that XmlSerializer gives the same elements and namespace as the app's generated
// client (velveRex.Droid/zalranexWebService). Only the members the service fills or reads.
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace ServiceNotificacion
{
    [ServiceContract(Name = "ServiceNotificacionSoap", Namespace = IServiceNotificacion.Espacio)]
    public interface IServiceNotificacion
    {
        public const string Espacio = "http://www.rentevel.com/webservice/ServiceNotificacion/";

        /// <summary>
        /// Every notification, for a user whose name and password the data file holds; any other
        /// gets a SOAP fault.
        /// </summary>
        [OperationContract(Action = Espacio + "ConsultaAut")]
        [return: XmlArrayItem(IsNullable = false)]
        typNotificacion[] ConsultaAut(AuthenticationHeader Aut);

        /// <summary>
        /// The notifications of the app whose topic comes in Aut.AppToken, dated from Desde on.
        /// </summary>
        [OperationContract(Action = Espacio + "ConsultaFechaAutPorID")]
        [return: XmlArrayItem(IsNullable = false)]
        typNotificacion[] ConsultaFechaAutPorID(AutorizacionSesion Aut, DateTime Desde);
    }

    [XmlType(Namespace = IServiceNotificacion.Espacio)]
    public enum CheckState
    {
        Unchecked,
        Checked,
        Indeterminate,
    }

    [XmlType(Namespace = IServiceNotificacion.Espacio)]
    public enum eFormato
    {
        Texto,
        HTML,
    }

    [XmlType(Namespace = IServiceNotificacion.Espacio)]
    public class AuthenticationHeader
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }

    [XmlType(Namespace = IServiceNotificacion.Espacio)]
    public class AutorizacionSesion
    {
        /// <summary>
        /// The app's topic: the same tag its push registration carries.
        /// </summary>
        public string AppToken { get; set; }
    }

    /// <summary>
    /// Members in the client's order: the mail fields carry the notification (date, subject, HTML
    /// body), AppToken its topic.
    /// </summary>
    [XmlType(Namespace = IServiceNotificacion.Espacio)]
    public class typNotificacion
    {
        public string TextoEMail { get; set; }

        public DateTime FechaEMail { get; set; }

        public string EmailAsunto { get; set; }

        public eFormato EmailFormato { get; set; }

        public CheckState PermiteRespuesta { get; set; }

        public string NumeroRespuesta { get; set; }

        public string AppToken { get; set; }

        public double IDTabla { get; set; }
    }
}
