// Stand-in for the OneSignal push SDK (not served by the registry): it keeps the app id and the
// device's tags, and hands a tapped notification's data to the app's handler. The device plays
// the push service: it calls AbrirNotificacion when the user taps a notification.
using System.Collections.Generic;
using Com.OneSignal.Abstractions;

namespace Com.OneSignal
{
    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public class OneSignal
    {
        public static OneSignal Current { get; } = new OneSignal();

        private readonly Dictionary<string, string> tags = new Dictionary<string, string>();
        private NotificationOpened manejador;
        private bool iniciado;
        private OSNotificationOpenedResult pendiente;

        public string AppId { get; private set; }

        public IReadOnlyDictionary<string, string> Tags => tags;

        public OneSignal StartInit(string appId)
        {
            AppId = appId;
            iniciado = false;
            return this;
        }

        public OneSignal HandleNotificationOpened(NotificationOpened handler)
        {
            manejador = handler;
            return this;
        }

        /// <summary>
        /// A notification tapped before the app registered its handler is delivered here.
        /// </summary>
        public void EndInit()
        {
            iniciado = true;
            if (pendiente != null && manejador != null)
            {
                OSNotificationOpenedResult resultado = pendiente;
                pendiente = null;
                manejador(resultado);
            }
        }

        public void SendTag(string key, string value)
        {
            tags[key] = value;
        }

        public void AbrirNotificacion(Dictionary<string, object> additionalData)
        {
            var resultado = new OSNotificationOpenedResult
            {
                notification = new OSNotification { payload = new OSNotificationPayload { additionalData = additionalData } }
            };
            if (iniciado && manejador != null)
                manejador(resultado);
            else
                pendiente = resultado;
        }
    }
}

namespace Com.OneSignal.Abstractions
{
    public class OSNotificationOpenedResult
    {
        public OSNotification notification;
    }

    public class OSNotification
    {
        public OSNotificationPayload payload;
    }

    public class OSNotificationPayload
    {
        public Dictionary<string, object> additionalData;
    }
}
