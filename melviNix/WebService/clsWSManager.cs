/*
 * Forwards notification fetching and login to a service passed into the constructor, returning
 * that service's tasks unawaited, so the caller awaits them and sees any exceptions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using melviNix.Interfaces;
using static melviNix.Modelos.clsNotificacion;

namespace melviNix.WebService
{
    public class clsWSManager
    {
        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        ISoapService soapService;


        public clsWSManager(ISoapService service)
        {
            soapService = service;
        }

        public Task<List<tbNotificacion>> GetNotificacionesAsync()
        {
            return soapService.RefreshDataAsync();
        }

        public Task<Modelos.clsMensaje> LogIn(string Usuario, string Clave)
        {
            return soapService.LogIn(Usuario, Clave);
        }
    }
}
