// Part of the device that stands in for the phone's screen: what one layer of the screen (a page,
// a popup, an alert) shows as text, and what in it a finger can tap, type into, toggle or pick.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xamarin.Forms;

namespace Dispositivo
{
    /// <summary>
    /// Turns one screen layer's Xamarin.Forms element tree into text lines, along with what the
    /// user can act on: Objetivo pairs the texts a tap target answers to with its action, and Campo
    /// pairs an input control with the names it can be found by. DePagina first uses reflection to
    /// map each element held in a page field to that field's name. It then adds the title, the
    /// toolbar and the content, and Leer recurses over logical children, reading grids row by row
    /// and passing down the nearest tap gesture. Texts inside a list row go to that row rather than
    /// to Lineas. A field is named by its placeholder or title, its field name and the last label
    /// read before it. Bold text is wrapped in **, which Desmarcar strips from row texts before
    /// they are matched. Arbol lists every logical descendant depth-first.
    /// </summary>
    internal class Objetivo
    {
        public Objetivo(IEnumerable<string> textos, Action accion)
        {
            Textos = textos.Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
            Accion = accion;
        }

        public List<string> Textos { get; }
        public Action Accion { get; }
    }

    internal class Campo
    {
        public Campo(View control, IEnumerable<string> nombres)
        {
            Control = control;
            Nombres = nombres.Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
        }

        public View Control { get; }
        public List<string> Nombres { get; }
    }

    internal class Vista
    {
        private readonly Dictionary<Element, string> nombres = new Dictionary<Element, string>();
        private string ultimaEtiqueta;

        public List<string> Lineas { get; } = new List<string>();
        public List<Objetivo> Objetivos { get; } = new List<Objetivo>();
        public List<Campo> Campos { get; } = new List<Campo>();
        public List<ListView> Listas { get; } = new List<ListView>();
        public List<WebView> Webs { get; } = new List<WebView>();

        /// <summary>
        /// A page's title bar, toolbar and content.
        /// </summary>
        public static Vista DePagina(Page pagina, string titulo)
        {
            var v = new Vista();
            v.AgregarNombres(pagina);
            if (titulo != null)
                v.Lineas.Add(titulo);
            // Toolbar items live in the title bar: a page without one shows none.
            if (titulo != null && pagina.ToolbarItems.Count > 0)
            {
                var botones = new List<string>();
                foreach (ToolbarItem item in pagina.ToolbarItems)
                {
                    // An item with neither text nor icon shows nothing.
                    string texto = !string.IsNullOrWhiteSpace(item.Text) ? item.Text : NombreImagen(item.IconImageSource);
                    if (string.IsNullOrWhiteSpace(texto))
                        continue;
                    botones.Add("[ " + texto + " ]");
                    ToolbarItem elegido = item;
                    v.Objetivos.Add(new Objetivo(new[] { texto, v.Nombre(item) }, () =>
                    {
                        if (elegido.IsEnabled)
                            ((IMenuItemController)elegido).Activate();
                    }));
                }
                if (botones.Count > 0)
                    v.Lineas.Add("Toolbar: " + string.Join(" ", botones));
            }
            if (pagina is ContentPage contenido && contenido.Content != null)
                v.Leer(contenido.Content, null, null, null);
            return v;
        }

        private void AgregarNombres(Element raiz)
        {
            // x:Name gives the page a field for the element.
            for (Type t = raiz.GetType(); t != null && t.Assembly != typeof(Element).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo campo in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (campo.GetValue(raiz) is Element elemento && !nombres.ContainsKey(elemento))
                        nombres[elemento] = campo.Name;
                }
            }
        }

        private string Nombre(Element elemento)
        {
            string nombre;
            return nombres.TryGetValue(elemento, out nombre) ? nombre : null;
        }

        /// <summary>
        /// Shows an element and what it holds; inside a list row the texts go to the row.
        /// </summary>
        public void Leer(Element e, TapGestureRecognizer gesto, View conGesto, List<string> fila)
        {
            if (e is VisualElement visual && !visual.IsVisible)
                return;
            if (e is View vista)
            {
                TapGestureRecognizer propio = vista.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (propio != null)
                {
                    gesto = propio;
                    conGesto = vista;
                }
            }
            switch (e)
            {
                case Label etiqueta:
                    LeerEtiqueta(etiqueta, gesto, conGesto, fila);
                    return;
                case Entry entrada:
                    LeerEntrada(entrada, fila);
                    return;
                case Editor editor:
                    Emitir("Editor \"" + editor.Placeholder + "\": " + editor.Text, fila);
                    Campos.Add(new Campo(editor, new[] { editor.Placeholder, Nombre(editor), ultimaEtiqueta }));
                    return;
                case Button boton:
                    Emitir("[ " + boton.Text + " ]" + (boton.IsEnabled ? "" : " (disabled)"), fila);
                    Objetivos.Add(new Objetivo(new[] { boton.Text, Nombre(boton) }, () =>
                    {
                        if (boton.IsEnabled)
                            ((IButtonController)boton).SendClicked();
                    }));
                    return;
                case ImageButton botonImagen:
                    string imagen = NombreImagen(botonImagen.Source);
                    Emitir("[ " + imagen + " ]", fila);
                    Objetivos.Add(new Objetivo(new[] { imagen, Nombre(botonImagen) }, () =>
                    {
                        if (botonImagen.IsEnabled)
                            ((IButtonController)botonImagen).SendClicked();
                    }));
                    return;
                case Switch interruptor:
                    Emitir("Switch: " + (interruptor.IsToggled ? "on" : "off"), fila);
                    Campos.Add(new Campo(interruptor, new[] { Nombre(interruptor), ultimaEtiqueta }));
                    return;
                case CheckBox casilla:
                    Emitir(casilla.IsChecked ? "[x]" : "[ ]", fila);
                    Campos.Add(new Campo(casilla, new[] { Nombre(casilla), ultimaEtiqueta }));
                    return;
                case Picker selector:
                    string elegido = selector.SelectedIndex >= 0 && selector.SelectedIndex < selector.Items.Count ? selector.Items[selector.SelectedIndex] : "";
                    Emitir("Picker \"" + selector.Title + "\": " + elegido + (selector.IsEnabled ? "" : " (disabled)"), fila);
                    Campos.Add(new Campo(selector, new[] { selector.Title, Nombre(selector), ultimaEtiqueta }));
                    return;
                case ActivityIndicator indicador:
                    if (indicador.IsRunning)
                        Emitir("(working...)", fila);
                    return;
                case WebView web:
                    Webs.Add(web);
                    if (web.Source is UrlWebViewSource url)
                        Emitir("WebView: " + url.Url, fila);
                    else if (web.Source is HtmlWebViewSource html)
                        Emitir("WebView (HTML): " + UnaLinea(html.Html), fila);
                    else
                        Emitir("WebView: (blank)", fila);
                    return;
                case ListView lista:
                    LeerLista(lista);
                    return;
                case Image foto:
                    // Only an image a finger can tap is worth a line.
                    if (gesto != null && conGesto == foto)
                    {
                        string nombre = NombreImagen(foto.Source);
                        Emitir("[ " + nombre + " ]", fila);
                        Objetivos.Add(new Objetivo(new[] { nombre, Nombre(foto) }, () => gesto.SendTapped(foto)));
                    }
                    return;
                case BoxView caja:
                    // In a row, a visible box is a mark (a selection bar, for instance).
                    if (fila != null)
                        fila.Add("\u2588");
                    return;
            }
            IEnumerable<Element> hijos = ((IElementController)e).LogicalChildren.ToList();
            // A grid is read as a person reads it: row by row, left to right.
            if (e is Grid)
                hijos = hijos.OrderBy(h => Grid.GetRow(h)).ThenBy(h => Grid.GetColumn(h)).ToList();
            foreach (Element hijo in hijos)
                Leer(hijo, gesto, conGesto, fila);
        }

        private void Emitir(string texto, List<string> fila)
        {
            if (fila != null)
                fila.Add(texto);
            else
                Lineas.Add(texto);
        }

        private void LeerEtiqueta(Label etiqueta, TapGestureRecognizer gesto, View conGesto, List<string> fila)
        {
            bool negrita = (etiqueta.FontAttributes & FontAttributes.Bold) != 0;
            string texto;
            string plano;
            if (etiqueta.FormattedText != null && etiqueta.FormattedText.Spans.Count > 0)
            {
                texto = string.Concat(etiqueta.FormattedText.Spans.Select(s => Marcar(s.Text, negrita || (s.FontAttributes & FontAttributes.Bold) != 0)));
                plano = string.Concat(etiqueta.FormattedText.Spans.Select(s => s.Text));
            }
            else
            {
                texto = Marcar(etiqueta.Text, negrita);
                plano = etiqueta.Text;
            }
            if (string.IsNullOrWhiteSpace(plano))
                return;
            plano = UnaLinea(plano);
            Emitir(UnaLinea(texto), fila);
            ultimaEtiqueta = plano;
            if (gesto != null)
            {
                // One tap of the user is the whole gesture, a double tap included.
                View tocado = conGesto;
                TapGestureRecognizer reconocedor = gesto;
                Objetivos.Add(new Objetivo(new[] { plano, Nombre(etiqueta) }, () => reconocedor.SendTapped(tocado)));
            }
        }

        private void LeerEntrada(Entry entrada, List<string> fila)
        {
            string valor = entrada.IsPassword ? new string('\u2022', (entrada.Text ?? "").Length) : entrada.Text;
            string linea = "Entry \"" + entrada.Placeholder + "\": " + valor + (entrada.IsEnabled ? "" : " (disabled)");
            // An entry with an image on its right (ImageEntry): a tap on the entry taps the image.
            PropertyInfo imagenDerecha = entrada.GetType().GetProperty("RImageSource");
            MethodInfo alTocarImagen = entrada.GetType().GetMethod("OnRightImageClicked", Type.EmptyTypes);
            if (imagenDerecha?.GetValue(entrada) is ImageSource imagen && alTocarImagen != null)
            {
                string nombre = NombreImagen(imagen);
                linea += " [" + nombre + "]";
                Objetivos.Add(new Objetivo(new[] { entrada.Placeholder, nombre, Nombre(entrada) }, () => Invocar(alTocarImagen, entrada)));
            }
            Emitir(linea, fila);
            Campos.Add(new Campo(entrada, new[] { entrada.Placeholder, Nombre(entrada), ultimaEtiqueta }));
        }

        private void LeerLista(ListView lista)
        {
            Listas.Add(lista);
            if (lista.HeaderElement != null)
                Leer(lista.HeaderElement, null, null, null);
            if (lista.IsRefreshing)
                Lineas.Add("(refreshing)");
            ITemplatedItemsList<Cell> celdas = ((ITemplatedItemsView<Cell>)lista).TemplatedItems;
            int filas = 0;
            if (lista.IsGroupingEnabled)
            {
                for (int g = 0; g < celdas.Count; g++)
                {
                    Lineas.Add("== " + string.Join(" | ", TextosCelda(celdas[g])) + " ==");
                    ITemplatedItemsList<Cell> grupo = celdas.GetGroup(g);
                    for (int i = 0; i < grupo.Count; i++, filas++)
                        Fila(lista, g, i, grupo[i]);
                }
            }
            else
            {
                for (int i = 0; i < celdas.Count; i++, filas++)
                    Fila(lista, 0, i, celdas[i]);
            }
            if (filas == 0)
                Lineas.Add("(empty list)");
            if (lista.FooterElement != null)
                Leer(lista.FooterElement, null, null, null);
        }

        private void Fila(ListView lista, int grupo, int indice, Cell celda)
        {
            List<string> partes = TextosCelda(celda);
            string texto = string.Join(" | ", partes);
            Lineas.Add(" > " + texto);
            // A tapped row goes through the list, as the platform's list adapter does.
            Objetivos.Add(new Objetivo(partes.Concat(new[] { texto }).Select(Desmarcar), () => lista.NotifyRowTapped(grupo, indice, celda)));
        }

        private List<string> TextosCelda(Cell celda)
        {
            var partes = new List<string>();
            switch (celda)
            {
                case TextCell texto:
                    partes.Add(texto.Text);
                    partes.Add(texto.Detail);
                    break;
                case SwitchCell interruptor:
                    partes.Add(interruptor.Text);
                    partes.Add(interruptor.On ? "on" : "off");
                    break;
                case EntryCell entrada:
                    partes.Add(entrada.Label);
                    partes.Add(entrada.Text);
                    break;
                case ViewCell vista:
                    if (vista.View != null)
                        Leer(vista.View, null, null, partes);
                    break;
            }
            return partes.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()).ToList();
        }

        public static string NombreImagen(ImageSource fuente)
        {
            switch (fuente)
            {
                case null:
                    return null;
                case FileImageSource archivo:
                    return string.IsNullOrEmpty(archivo.File) ? null : Path.GetFileNameWithoutExtension(archivo.File);
                case UriImageSource uri:
                    return uri.Uri?.ToString();
                default:
                    // An embedded resource's image has no name to show.
                    return "image";
            }
        }

        public static string Desmarcar(string texto)
        {
            return (texto ?? "").Replace("**", "");
        }

        private static string Marcar(string texto, bool negrita)
        {
            if (string.IsNullOrWhiteSpace(texto) || !negrita)
                return texto;
            return "**" + texto.Trim() + "**";
        }

        private static string UnaLinea(string texto)
        {
            return string.Join(" ", (texto ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
        }

        private static void Invocar(MethodInfo metodo, object objeto)
        {
            try
            {
                metodo.Invoke(objeto, null);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }

    internal static class Arbol
    {
        /// <summary>
        /// The element's logical descendants, pages included.
        /// </summary>
        public static IEnumerable<Element> Descendientes(Element e)
        {
            foreach (Element hijo in ((IElementController)e).LogicalChildren.ToList())
            {
                yield return hijo;
                foreach (Element d in Descendientes(hijo))
                    yield return d;
            }
        }
    }
}
