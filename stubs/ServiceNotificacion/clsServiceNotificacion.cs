// Stand-in for the company's notification web service (ASMX ServiceNotificacion): it answers
// from the data file (clsDatos), checking credentials and filtering by topic and date.
using System;
using System.Linq;
using System.ServiceModel;

namespace ServiceNotificacion
{
    public class clsServiceNotificacion : IServiceNotificacion
    {
        public typNotificacion[] ConsultaAut(AuthenticationHeader Aut)
        {
            clsDatos datos = clsDatos.Leer();
            if (Aut == null || !datos.Usuarios.Any(x => x.Nombre == Aut.Username && x.Clave == Aut.Password))
            {
                throw Rechazo("Usuario o clave incorrectos.");
            }
            return datos.Notificaciones.OrderByDescending(x => x.FechaEMail).ToArray();
        }

        public typNotificacion[] ConsultaFechaAutPorID(AutorizacionSesion Aut, DateTime Desde)
        {
            if (Aut == null || string.IsNullOrEmpty(Aut.AppToken))
            {
                throw Rechazo("Falta el tópico de la aplicación (AppToken).");
            }
            return clsDatos.Leer().Notificaciones
                .Where(x => x.AppToken == Aut.AppToken && x.FechaEMail >= Desde)
                .OrderByDescending(x => x.FechaEMail)
                .ToArray();
        }

        /// <summary>
        /// A SOAP 1.1 fault of the caller's making, as an ASMX service's SoapException with
        /// ClientFaultCode gives: the generated client throws SoapException with this message.
        /// </summary>
        static FaultException Rechazo(string mensaje)
        {
            return new FaultException(new FaultReason(mensaje), new FaultCode("Client"), null);
        }
    }
}
