// The Android head's ISoapService: the app's calls to the company's notification web service,
// through its generated client zalranexWebService.ServiceNotificacion, at the stored address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using melviNix.Interfaces;
using melviNix.Modelos;
using velveRex.Droid.zalranexWebService;
using Xamarin.Forms;
using static melviNix.Modelos.clsNotificacion;

namespace velveRex.Droid
{
    public class SoapService : ISoapService
    {
        /// <summary>
        /// The notifications of the last seven days for the stored topic. No user is needed: the
        /// session is the app's, its topic going in AppToken. A fault reaches the caller.
        /// </summary>
        public Task<List<tbNotificacion>> RefreshDataAsync()
        {
            clsConfiguracion.tbConfiguracion configuracion = melviNix.App.DB.Configuracion.FirstOrDefault();
            return Task.Run(() =>
            {
                AutorizacionSesion sesion = new AutorizacionSesion { AppToken = configuracion.Topico, Tipo = eTipo.Android };
                using (ServiceNotificacion servicio = new ServiceNotificacion { Url = configuracion.URLServicio })
                {
                    return servicio.ConsultaFechaAutPorID(sesion, DateTime.Today.AddDays(-7)).Select(n => new tbNotificacion
                    {
                        IDTablaWS = n.IDTabla,
                        Fecha = n.FechaEMail,
                        Titulo = n.EmailAsunto,
                        Detalle = n.TextoEMail,
                        Leido = false,
                        TipoFuente = FontAttributes.Bold,
                        PermiteRespuesta = n.PermiteRespuesta == CheckState.Checked,
                        NumeroRespuesta = n.NumeroRespuesta
                    }).ToList();
                }
            });
        }

        /// <summary>
        /// The service checks user and password; a refusal comes as a SoapException carrying the
        /// service's message, which goes in Mensaje.
        /// </summary>
        public Task<clsMensaje> LogIn(string Usuario, string Clave)
        {
            string url = melviNix.App.DB.Configuracion.FirstOrDefault().URLServicio;
            return Task.Run(() =>
            {
                try
                {
                    using (ServiceNotificacion servicio = new ServiceNotificacion { Url = url })
                    {
                        servicio.ConsultaAut(new AuthenticationHeader { Username = Usuario, Password = Clave });
                    }
                    return new clsMensaje { Error = false, Mensaje = "" };
                }
                catch (Exception ex)
                {
                    return new clsMensaje { Error = true, Mensaje = ex.Message };
                }
            });
        }
    }
}
