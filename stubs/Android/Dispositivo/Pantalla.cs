// Part of the device that stands in for the phone's screen and touch: it composes what a person
// sees (an alert or popup over the page, the side menu, the home screen) and carries out the
// commands: tap, type, toggle, pick, menu, back, refresh, navigate, home, return, push.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.OS;
using Com.OneSignal;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Dispositivo
{
    internal class Pantalla
    {
        private readonly Sistema sistema;

        public Pantalla(Sistema sistema)
        {
            this.sistema = sistema;
        }

        private string Etiqueta
        {
            get { return sistema.Manifiesto.Etiqueta; }
        }

        /// <summary>
        /// The platform's pass over every live Forms activity.
        /// </summary>
        public bool Actualizar()
        {
            bool hubo = false;
            foreach (FormsAppCompatActivity actividad in sistema.Actividades.Pila.OfType<FormsAppCompatActivity>().ToList())
            {
                if (actividad.Plataforma != null && actividad.Plataforma.Actualizar())
                    hubo = true;
            }
            return hubo;
        }

        /// <summary>
        /// A tapped push notification: the push service hands its data to the app, and the phone
        /// starts the app's launcher activity with the data in its extras.
        /// </summary>
        public void AbrirPush(Dictionary<string, string> datos)
        {
            OneSignal.Current.AbrirNotificacion(datos.ToDictionary(d => d.Key, d => (object)d.Value));
            var extras = new Bundle();
            foreach (KeyValuePair<string, string> dato in datos)
                extras.PutString(dato.Key, dato.Value);
            sistema.Actividades.Iniciar(GestorActividades.IntentLanzador().PutExtras(extras));
        }

        public string Ejecutar(string linea)
        {
            int espacio = linea.IndexOf(' ');
            string orden = (espacio < 0 ? linea : linea.Substring(0, espacio)).ToLowerInvariant();
            string resto = espacio < 0 ? "" : linea.Substring(espacio + 1).Trim();
            string mensaje = null;
            if (sistema.Bucle.Fallo != null)
                return Mostrar("The app has stopped.");
            Composicion c = Componer();
            switch (orden)
            {
                case "":
                    Hacer(() => { });
                    break;
                case "tap":
                    mensaje = Tocar(c, resto);
                    break;
                case "type":
                    mensaje = Escribir(c, resto);
                    break;
                case "toggle":
                    mensaje = Alternar(c, resto);
                    break;
                case "pick":
                    mensaje = Elegir(c, resto);
                    break;
                case "menu":
                    if (c.Menu == null || c.Titulo != null)
                        mensaje = "No side menu to open here.";
                    else
                        Hacer(() => ((IElementController)c.Menu).SetValueFromRenderer(FlyoutPage.IsPresentedProperty, true));
                    break;
                case "back":
                    Hacer(Atras);
                    break;
                case "refresh":
                    ListView lista = c.Arriba.Listas.FirstOrDefault(l => l.IsPullToRefreshEnabled && l.RefreshAllowed);
                    if (lista == null)
                        mensaje = "Nothing to pull to refresh here.";
                    else
                        Hacer(lista.SendRefreshing);
                    break;
                case "navigate":
                    WebView web = c.Arriba.Webs.FirstOrDefault();
                    NavegadorWeb navegador = web == null ? null : c.Plataforma?.Navegador(web);
                    if (navegador == null || resto == "")
                        mensaje = "No web view to navigate here.";
                    else
                        Hacer(() => navegador.Navegar(resto));
                    break;
                case "home":
                    Hacer(sistema.Actividades.Inicio);
                    break;
                case "return":
                    Hacer(sistema.Actividades.Volver);
                    break;
                case "push":
                    Dictionary<string, string> datos = OpcionesLanzamiento.LeerDatos(resto);
                    if (datos.Count == 0)
                        mensaje = "push KEY=VALUE[,KEY=VALUE]";
                    else
                        Hacer(() => AbrirPush(datos));
                    break;
                default:
                    mensaje = "Unknown command \"" + orden + "\". Commands: tap TEXT, type FIELD TEXT, toggle TEXT, pick FIELD ITEM, menu, back, refresh, navigate URL, home, return, push KEY=VALUE, quit.";
                    break;
            }
            if (mensaje != null)
                Hacer(() => { });
            return Mostrar(mensaje);
        }

        private void Hacer(Action accion)
        {
            sistema.Bucle.Comando(accion);
        }

        private string Tocar(Composicion c, string texto)
        {
            // A tap finds its target by text, not by a point on the screen. Buscar tries an exact
            // match of the normalized text first, then a contained one, so "tap save" hits a "Save
            // draft" button only when no target reads exactly "Save".
            Objetivo objetivo = Buscar(c.Arriba.Objetivos, texto);
            if (objetivo != null)
            {
                Hacer(objetivo.Accion);
                return null;
            }
            if (c.Detras != null && Buscar(c.Detras.Objetivos, texto) != null)
            {
                if (c.AlTocarFondo == null)
                    return "An alert is open: answer it first.";
                // A tap outside the popup or the side menu lands on its background.
                Hacer(c.AlTocarFondo);
                return null;
            }
            return "Nothing called \"" + texto + "\" to tap.";
        }

        private string Escribir(Composicion c, string resto)
        {
            Campo campo;
            string texto;
            if (!Separar(c.Arriba.Campos.Where(x => x.Control is Entry || x.Control is Editor), resto, out campo, out texto))
                return "No field to type into: type FIELD TEXT.";
            BindableProperty propiedad = campo.Control is Entry ? Entry.TextProperty : Editor.TextProperty;
            // The whole text is set in one SetValueFromRenderer call, where a phone's keyboard
            // changes the field key by key. A TextChanged handler therefore sees one change from
            // the old text to the new, not one change per character.
            Hacer(() => ((IElementController)campo.Control).SetValueFromRenderer(propiedad, texto));
            return null;
        }

        private string Alternar(Composicion c, string texto)
        {
            List<Campo> interruptores = c.Arriba.Campos.Where(x => x.Control is Switch || x.Control is CheckBox).ToList();
            Campo campo = BuscarCampo(interruptores, texto, true) ?? BuscarCampo(interruptores, texto, false);
            // A bare "toggle" picks the page's only switch or checkbox. A real screen has no such
            // shortcut: it always needs a touch on the control itself.
            if (campo == null && interruptores.Count == 1 && texto == "")
                campo = interruptores[0];
            if (campo == null)
                return "No switch called \"" + texto + "\".";
            Hacer(() =>
            {
                if (campo.Control is Switch interruptor)
                    ((IElementController)interruptor).SetValueFromRenderer(Switch.IsToggledProperty, !interruptor.IsToggled);
                else if (campo.Control is CheckBox casilla)
                    ((IElementController)casilla).SetValueFromRenderer(CheckBox.IsCheckedProperty, !casilla.IsChecked);
            });
            return null;
        }

        private string Elegir(Composicion c, string resto)
        {
            Campo campo;
            string texto;
            if (!Separar(c.Arriba.Campos.Where(x => x.Control is Picker), resto, out campo, out texto))
                return "No picker here: pick FIELD ITEM.";
            var selector = (Picker)campo.Control;
            List<string> items = selector.Items.ToList();
            int indice = items.FindIndex(i => Normalizar(i) == Normalizar(texto));
            if (indice < 0)
                indice = items.FindIndex(i => Normalizar(i).Contains(Normalizar(texto)));
            if (indice < 0)
                return "The picker has no item \"" + texto + "\"; it has: " + string.Join(", ", items) + ".";
            // The item is chosen by setting SelectedIndex directly, with no picker dialog opened
            // or closed. A match is tried exactly first, then by containment, so "pick Size me"
            // picks "Medium" when no item reads "me" exactly.
            Hacer(() => ((IElementController)selector).SetValueFromRenderer(Picker.SelectedIndexProperty, indice));
            return null;
        }

        /// <summary>
        /// The back key: it cancels an open alert, else the activity on screen handles it.
        /// </summary>
        private void Atras()
        {
            if (sistema.Dialogos.Count > 0)
            {
                Responder(sistema.Dialogos[sistema.Dialogos.Count - 1], false);
                return;
            }
            Activity actividad = sistema.Actividades.Superior;
            if (actividad != null && !sistema.Actividades.EnSegundoPlano)
                actividad.OnBackPressed();
        }

        private void Responder(AlertArguments alerta, bool aceptar)
        {
            sistema.Dialogos.Remove(alerta);
            alerta.SetResult(aceptar);
        }

        /// <summary>
        /// "FIELD TEXT", FIELD in quotes or the longest leading words that name a field.
        /// </summary>
        private static bool Separar(IEnumerable<Campo> candidatos, string resto, out Campo campo, out string texto)
        {
            List<Campo> campos = candidatos.ToList();
            campo = null;
            texto = null;
            resto = (resto ?? "").Trim();
            if (resto.StartsWith("\""))
            {
                int fin = resto.IndexOf('"', 1);
                if (fin > 0)
                {
                    string nombre = resto.Substring(1, fin - 1);
                    campo = BuscarCampo(campos, nombre, true) ?? BuscarCampo(campos, nombre, false);
                    texto = resto.Substring(fin + 1).Trim();
                    return campo != null;
                }
            }
            string[] palabras = resto.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (bool exacto in new[] { true, false })
            {
                for (int k = palabras.Length; k >= 1; k--)
                {
                    campo = BuscarCampo(campos, string.Join(" ", palabras.Take(k)), exacto);
                    if (campo != null)
                    {
                        texto = string.Join(" ", palabras.Skip(k));
                        return true;
                    }
                }
            }
            return false;
        }

        private static Campo BuscarCampo(List<Campo> campos, string nombre, bool exacto)
        {
            string buscado = Normalizar(nombre);
            if (buscado == "")
                return null;
            return campos.FirstOrDefault(c => c.Nombres.Any(n => exacto ? Normalizar(n) == buscado : Normalizar(n).Contains(buscado)));
        }

        private static Objetivo Buscar(List<Objetivo> objetivos, string texto)
        {
            string buscado = Normalizar(texto);
            if (buscado == "")
                return null;
            return objetivos.FirstOrDefault(o => o.Textos.Any(t => Normalizar(t) == buscado))
                ?? objetivos.FirstOrDefault(o => o.Textos.Any(t => Normalizar(t).Contains(buscado)));
        }

        private static string Normalizar(string texto)
        {
            return string.Join(" ", Vista.Desmarcar(texto).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();
        }

        /// <summary>
        /// What the screen shows, after a line for the device's own message, the launcher badge,
        /// and the Toasts and opened addresses since the last screen.
        /// </summary>
        public string Mostrar(string mensaje)
        {
            var sb = new StringBuilder();
            sb.Append("==== ").Append(Etiqueta).Append(" ====  badge: ").Append(sistema.Insignia).AppendLine();
            if (mensaje != null)
                sb.Append("! ").AppendLine(mensaje);
            foreach (string aviso in sistema.TomarAvisos())
                sb.AppendLine(aviso);
            Composicion c = Componer();
            if (c.Titulo != null)
                sb.Append("---- ").Append(c.Titulo).AppendLine(" ----");
            foreach (string l in c.Arriba.Lineas)
                sb.AppendLine(l);
            if (c.Detras != null)
            {
                sb.AppendLine("---- Behind ----");
                foreach (string l in c.Detras.Lineas)
                    sb.AppendLine(l);
            }
            return sb.ToString().TrimEnd('\n', '\r');
        }

        private Composicion Componer()
        {
            var c = new Composicion();
            if (sistema.Bucle.Fallo != null)
            {
                Exception fallo = sistema.Bucle.Fallo;
                Console.Error.WriteLine(fallo);
                c.Titulo = "Home screen";
                c.Arriba = new Vista();
                c.Arriba.Lineas.Add("!!! " + Etiqueta + " has stopped (" + fallo.GetType().Name + ": " + fallo.Message + ")");
                c.Arriba.Lineas.Add("[ " + Etiqueta + " ]");
                return c;
            }
            Activity superior = sistema.Actividades.Superior;
            if (superior == null || sistema.Actividades.EnSegundoPlano)
            {
                c.Titulo = "Home screen";
                c.Arriba = new Vista();
                c.Arriba.Lineas.Add("[ " + Etiqueta + " ]" + (superior == null ? "" : " (running)"));
                c.Arriba.Objetivos.Add(new Objetivo(new[] { Etiqueta }, () =>
                {
                    // As the launcher does: a running app comes back, a closed one starts.
                    if (sistema.Actividades.HayActividades)
                        sistema.Actividades.Volver();
                    else
                        sistema.Actividades.Iniciar(GestorActividades.IntentLanzador());
                }));
                return c;
            }
            var forms = superior as FormsAppCompatActivity;
            if (forms?.Plataforma?.Pagina == null)
            {
                c.Arriba = new Vista();
                c.Arriba.Lineas.Add("(" + superior.GetType().Name + ")");
                return c;
            }
            c.Plataforma = forms.Plataforma;
            IReadOnlyList<Page> modales = forms.Plataforma.Modales;
            Page raiz = modales.Count > 0 ? modales[modales.Count - 1] : forms.Plataforma.Pagina;
            FlyoutPage menuAbierto;
            Vista pagina = LeerPagina(raiz, c, out menuAbierto);

            AlertArguments alerta = sistema.Dialogos.LastOrDefault();
            PopupPage popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (alerta != null)
            {
                c.Titulo = "Alert";
                c.Arriba = DeAlerta(alerta);
                c.Detras = popup != null ? DePopup(popup) : pagina;
            }
            else if (popup != null)
            {
                c.Titulo = "Popup";
                c.Arriba = DePopup(popup);
                c.Detras = pagina;
                c.AlTocarFondo = () =>
                {
                    if (popup.SendBackgroundClick())
                        PopupNavigation.Instance.PopAsync();
                };
            }
            else if (menuAbierto != null)
            {
                c.Titulo = "Side menu";
                c.Arriba = Vista.DePagina(menuAbierto.Flyout, null);
                c.Detras = pagina;
                c.AlTocarFondo = () => ((IElementController)menuAbierto).SetValueFromRenderer(FlyoutPage.IsPresentedProperty, false);
            }
            else
            {
                c.Arriba = pagina;
            }
            return c;
        }

        /// <summary>
        /// The page a person sees inside a side-menu page and navigation pages, under its title
        /// bar: "≡" opens the side menu, "<" goes back.
        /// </summary>
        private static Vista LeerPagina(Page raiz, Composicion c, out FlyoutPage menuAbierto)
        {
            menuAbierto = null;
            Page p = raiz;
            NavigationPage navegacion = null;
            while (true)
            {
                if (p is FlyoutPage menu)
                {
                    c.Menu = menu;
                    if (menu.IsPresented)
                        menuAbierto = menu;
                    navegacion = null;
                    p = menu.Detail;
                }
                else if (p is NavigationPage nav && nav.CurrentPage != null)
                {
                    navegacion = nav;
                    p = nav.CurrentPage;
                }
                else if (p is TabbedPage pestanas && pestanas.CurrentPage != null)
                {
                    p = pestanas.CurrentPage;
                }
                else
                {
                    break;
                }
            }
            string titulo = null;
            if (navegacion != null && NavigationPage.GetHasNavigationBar(p))
            {
                string prefijo = navegacion.StackDepth > 1 ? "< " : c.Menu != null ? "\u2261 " : "";
                titulo = prefijo + p.Title;
            }
            Vista v = Vista.DePagina(p, titulo);
            if (c.Menu != null)
            {
                FlyoutPage menu = c.Menu;
                v.Objetivos.Add(new Objetivo(new[] { "\u2261" }, () => ((IElementController)menu).SetValueFromRenderer(FlyoutPage.IsPresentedProperty, true)));
            }
            return v;
        }

        private Vista DePopup(PopupPage popup)
        {
            return Vista.DePagina(popup, string.IsNullOrEmpty(popup.Title) ? null : popup.Title);
        }

        private Vista DeAlerta(AlertArguments alerta)
        {
            var v = new Vista();
            if (!string.IsNullOrEmpty(alerta.Title))
                v.Lineas.Add("**" + alerta.Title + "**");
            if (!string.IsNullOrEmpty(alerta.Message))
                v.Lineas.Add(alerta.Message);
            var botones = new List<string>();
            if (alerta.Accept != null)
            {
                botones.Add("[ " + alerta.Accept + " ]");
                v.Objetivos.Add(new Objetivo(new[] { alerta.Accept }, () => Responder(alerta, true)));
            }
            if (alerta.Cancel != null)
            {
                botones.Add("[ " + alerta.Cancel + " ]");
                v.Objetivos.Add(new Objetivo(new[] { alerta.Cancel }, () => Responder(alerta, false)));
            }
            v.Lineas.Add(string.Join(" ", botones));
            return v;
        }

        private class Composicion
        {
            public string Titulo;
            public Vista Arriba;
            public Vista Detras;
            public Action AlTocarFondo;
            public FlyoutPage Menu;
            public Plataforma Plataforma;
        }
    }
}
