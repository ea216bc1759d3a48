using System.Collections.Generic;
using System.Threading.Tasks;
using melviNix.Modelos;
using static melviNix.Modelos.clsNotificacion;

namespace melviNix.Interfaces
{
    /// <summary>
    /// The notification web service, implemented by each platform.
    /// </summary>
    public interface ISoapService
    {
        Task<List<tbNotificacion>> RefreshDataAsync();

        Task<clsMensaje> LogIn(string Usuario, string Clave);
    }
}
