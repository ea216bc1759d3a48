// Stand-in for Android's activity manager (part of the device): it resolves intents to the app's
// activities, keeps the task's back stack and runs the lifecycle as Android does, with the
// NoHistory, SingleTop and ClearTop rules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Dispositivo
{
    internal class GestorActividades
    {
        private readonly List<Type> tipos;
        private readonly List<Activity> pila = new List<Activity>();

        public GestorActividades(Assembly app)
        {
            tipos = app.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>() != null).ToList();
        }

        /// <summary>
        /// Pressed home: the app is on the phone but not on screen.
        /// </summary>
        public bool EnSegundoPlano { get; private set; }

        public IReadOnlyList<Activity> Pila
        {
            get { return pila; }
        }

        public Activity Superior
        {
            get { return pila.LastOrDefault(); }
        }

        public bool HayActividades
        {
            get { return pila.Count > 0; }
        }

        public Type Lanzadora
        {
            get { return tipos.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher); }
        }

        /// <summary>
        /// The intent a tap on the app's icon gives.
        /// </summary>
        public static Intent IntentLanzador()
        {
            var intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            intent.SetFlags(ActivityFlags.NewTask);
            return intent;
        }

        /// <summary>
        /// startActivity: an intent no activity of the app takes goes to the phone's other apps,
        /// and fails when none takes it.
        /// </summary>
        public void Iniciar(Intent intent)
        {
            Type tipo = Resolver(intent);
            if (tipo == null)
            {
                Uri uri = intent.Data == null ? null : new Uri(intent.DataString);
                if (intent.Action != Intent.ActionView || uri == null || !Sistema.Actual.Lanzador.PuedeAbrir(uri))
                    throw new ActivityNotFoundException("No Activity found to handle " + (intent.DataString ?? intent.Action));
                Sistema.Actual.Lanzador.Abrir(uri);
                return;
            }
            Sistema.Actual.Bucle.Publicar(() => Lanzar(tipo, intent));
        }

        public void Terminar(Activity actividad)
        {
            actividad.Terminando = true;
            Sistema.Actual.Bucle.Publicar(() => Cerrar(actividad));
        }

        public void TerminarTodas()
        {
            foreach (Activity a in pila.ToList())
                Terminar(a);
        }

        /// <summary>
        /// The home key: the top activity pauses and stops.
        /// </summary>
        public void Inicio()
        {
            Activity top = Superior;
            if (top == null || EnSegundoPlano)
                return;
            EnSegundoPlano = true;
            if (top.Estado == EstadoActividad.Reanudada)
                top.Pausar();
            top.Detener();
        }

        /// <summary>
        /// Back to the app from the recent apps: the top activity restarts.
        /// </summary>
        public void Volver()
        {
            Activity top = Superior;
            if (top == null || !EnSegundoPlano)
                return;
            EnSegundoPlano = false;
            top.Reiniciar();
            top.Iniciar();
            top.Reanudar();
        }

        private Type Resolver(Intent intent)
        {
            if (intent.Componente != null)
                return intent.Componente;
            if (intent.Action == Intent.ActionMain && intent.Categories.Contains(Intent.CategoryLauncher))
                return Lanzadora;
            if (intent.Action == Intent.ActionView && intent.Data != null)
            {
                string esquema = intent.Data.Scheme;
                return tipos.FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(Intent.ActionView) && string.Equals(f.DataScheme, esquema, StringComparison.OrdinalIgnoreCase)));
            }
            return null;
        }

        private void Lanzar(Type tipo, Intent intent)
        {
            ActivityAttribute atributo = tipo.GetCustomAttribute<ActivityAttribute>();
            bool unicaArriba = (intent.Flags & ActivityFlags.SingleTop) != 0 || atributo.LaunchMode == LaunchMode.SingleTop;

            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                Activity existente = pila.LastOrDefault(a => a.GetType() == tipo && !a.Terminando);
                if (existente != null)
                {
                    foreach (Activity encima in pila.Skip(pila.IndexOf(existente) + 1).Reverse().ToList())
                        Cerrar(encima);
                    if (!unicaArriba)
                        Cerrar(existente);
                }
            }

            Activity top = pila.LastOrDefault(a => !a.Terminando);
            if (unicaArriba && top != null && top.GetType() == tipo)
            {
                // The activity on top takes the intent through OnNewIntent instead of a new instance.
                bool enPantalla = !EnSegundoPlano && top.Estado == EstadoActividad.Reanudada;
                if (enPantalla)
                    top.Pausar();
                top.EntregarIntent(intent);
                if (!enPantalla)
                {
                    EnSegundoPlano = false;
                    top.Reiniciar();
                    top.Iniciar();
                }
                top.Reanudar();
                return;
            }

            var nueva = (Activity)Activator.CreateInstance(tipo, true);
            nueva.Intent = intent;
            if (top != null && top.Estado == EstadoActividad.Reanudada)
                top.Pausar();
            pila.Add(nueva);
            EnSegundoPlano = false;
            nueva.Crear(null);
            nueva.Iniciar();
            nueva.Reanudar();
            if (top != null)
            {
                if (top.Estado == EstadoActividad.Pausada)
                    top.Detener();
                if (top.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory)
                    Cerrar(top);
            }
        }

        /// <summary>
        /// Finishes an activity; when it was on top, the one below comes back on screen.
        /// </summary>
        private void Cerrar(Activity actividad)
        {
            if (!pila.Contains(actividad))
                return;
            actividad.Terminando = true;
            bool eraSuperior = actividad == Superior;
            if (actividad.Estado == EstadoActividad.Reanudada)
                actividad.Pausar();
            pila.Remove(actividad);
            Activity debajo = Superior;
            if (eraSuperior && debajo != null && !EnSegundoPlano && debajo.Estado != EstadoActividad.Reanudada)
            {
                if (debajo.Estado == EstadoActividad.Detenida)
                    debajo.Reiniciar();
                if (debajo.Estado != EstadoActividad.Pausada)
                    debajo.Iniciar();
                debajo.Reanudar();
            }
            if (actividad.Estado == EstadoActividad.Pausada)
                actividad.Detener();
            actividad.Destruir();
        }
    }
}
