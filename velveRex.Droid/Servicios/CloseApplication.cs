/*
 * Gives the shared code, through the Xamarin.Forms dependency service, the Android system clock.
 */
using melviNix.Interfaces;
using velveRex.Droid.Servicios;

[assembly: Xamarin.Forms.Dependency(typeof(CloseApplication))]
namespace velveRex.Droid.Servicios
{
    public class CloseApplication : ICloseApplication
    {
        /// <summary>
        /// The clock in milliseconds.
        /// </summary>
        public long Intervalo()
        {
            // Milliseconds since the Unix epoch, in wall-clock time.
            return Java.Lang.JavaSystem.CurrentTimeMillis();
        }
    }
}
