// The notification list, its editing, the detail, an opened push notification and an app link on
// the device with the notification service stand-in running, and the rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dispositivo;
using melviNix.DB;
using melviNix.Modelos;
using velveRex.Droid;
using Xunit;
using static melviNix.Tests.ServicioNotificaciones;

namespace melviNix.Tests
{
    /// <summary>
    /// Runs the notification tests against the service process held in servicio by
    /// PruebasConServicio. The constructor seeds that service with one user and five notifications.
    /// Four of them are on the clientes topic, at 0.1, 1, 3 and 10 days old, and one is on
    /// proveedores. The tests expect the list to show only the three recent clientes items, and the
    /// last test checks that only those three are stored. Phones run on the base's carpeta, and the
    /// tests assert on list rows, the badge count, the opened detail and the addresses that are
    /// opened.
    /// </summary>
    public class PruebasNotificaciones : PruebasConServicio
    {
        /// <summary>
        /// The ages 0.1, 1 and 3 set the list order: Factura nueva, then Horario feriado, then
        /// Encuesta. Only 301 and 303 allow a reply, each with its own number.
        /// </summary>
        public PruebasNotificaciones()
            : base(Datos(
                Usuario("ana", "ana123"),
                Notificacion(301, 0.1, "clientes", "Factura nueva", "<p>Su <b>factura</b></p>", true, "5491100000001"),
                Notificacion(302, 1, "clientes", "Horario feriado", "<p>De 9 a 13</p>"),
                Notificacion(303, 3, "clientes", "Encuesta", "<p>Del 1 al 10</p>", true, "5491100000003"),
                Notificacion(304, 10, "clientes", "Aviso viejo", "<p>Viejo</p>"),
                Notificacion(401, 2, "proveedores", "Proveedores", "<p>Otro tópico</p>")))
        {
        }

        /// <summary>
        /// push is a payload delivered at launch and enlace is a link the app starts with.
        /// com.whatsapp is always listed as installed, which the reply test relies on.
        /// </summary>
        private Telefono Crear(Dictionary<string, string> push = null, string enlace = null)
        {
            return new Telefono(new OpcionesLanzamiento { CarpetaDatos = carpeta, Push = push, Enlace = enlace, Paquetes = { "com.whatsapp" } });
        }

        /// <summary>
        /// Splits the whole screen into lines, so rows from every part of the screen count.
        /// </summary>
        private static string[] Filas(string pantalla)
        {
            return Telefonos.Filas(pantalla.Split('\n'));
        }

        [Fact]
        public void La_lista_muestra_las_del_topico_mas_nuevas_primero_y_refrescar_trae_las_nuevas()
        {
            using (Telefono telefono = Crear())
            {
                telefono.Encender();

                string pantalla = telefono.Ejecutar("tap Notificaciones");

                string[] filas = Filas(pantalla);
                Assert.Equal(3, filas.Length);
                Assert.EndsWith("| **Factura nueva**", filas[0]);
                Assert.EndsWith("| **Horario feriado**", filas[1]);
                Assert.EndsWith("| **Encuesta**", filas[2]);
                // Each row is bold, and the badge equals the number of rows, so the badge counts
                // unread notifications.
                Assert.Contains("badge: 3", pantalla);

                // Escribir replaces the whole data file, so the service now serves only 305. The
                // refresh still shows 4 rows, so the list also keeps the notifications stored
                // earlier on the phone.
                servicio.Escribir(Datos(Notificacion(305, 0, "clientes", "Aviso de hoy", "<p>Hoy</p>")));
                pantalla = telefono.Ejecutar("refresh");

                Assert.EndsWith("| **Aviso de hoy**", Filas(pantalla)[0]);
                Assert.Equal(4, Filas(pantalla).Length);
                Assert.Contains("badge: 4", pantalla);
            }
        }

        [Fact]
        public void Eliminar_oculta_para_siempre_y_leido_quita_la_negrita()
        {
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("tap Notificaciones");
                telefono.Ejecutar("tap Modificar");
                telefono.Ejecutar("tap Horario feriado");
                telefono.Ejecutar("tap Encuesta");
                // In edit mode, taps select rows, and Eliminar asks for confirmation before it
                // deletes.
                Assert.Contains("**Atención**", telefono.Ejecutar("tap Eliminar"));

                string pantalla = telefono.Ejecutar("tap Sí");

                Assert.Single(Filas(pantalla));
                // The service still serves 302 and 303, yet the refresh does not bring them back,
                // so a deletion is kept locally.
                Assert.Single(Filas(telefono.Ejecutar("refresh")));

                telefono.Ejecutar("tap Modificar");
                telefono.Ejecutar("tap Factura nueva");
                telefono.Ejecutar("tap Leído");
                pantalla = telefono.Ejecutar("tap Sí");

                Assert.EndsWith("| Factura nueva", Filas(pantalla)[0]);
                Assert.Contains("badge: 0", pantalla);
                // Once Leído is confirmed, the row loses its bold, the badge drops to 0 and edit
                // mode ends.
                Assert.Contains("[ Modificar ]", pantalla);

                telefono.Ejecutar("tap Modificar");
                telefono.Ejecutar("tap Factura nueva");
                telefono.Ejecutar("tap Eliminar");
                servicio.Escribir(Datos(Notificacion(305, 0, "clientes", "Aviso de hoy", "<p>Hoy</p>")));
                // The data changes before Cancelar. The screen returned after cancelling has
                // Factura nueva plus 305, with only 305 unread, so the list is reloaded on cancel.
                pantalla = telefono.Ejecutar("tap Cancelar");

                Assert.Equal(2, Filas(pantalla).Length);
                Assert.Contains("badge: 1", pantalla);
            }
        }

        [Fact]
        public void El_detalle_muestra_el_html_y_responder_abre_whatsapp_solo_si_se_permite()
        {
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("tap Notificaciones");

                string pantalla = telefono.Ejecutar("tap Factura nueva");

                Assert.Contains("< Factura nueva", pantalla);
                Assert.Contains("WebView (HTML): <p>Su <b>factura</b></p>", pantalla);
                // Opening a detail marks it read, so the badge drops from 3 to 2.
                Assert.Contains("badge: 2", pantalla);
                string respuesta = telefono.Ejecutar("tap Responder");
                Assert.Contains("Opened: whatsapp://send?text=", respuesta);
                Assert.Contains("&phone=5491100000001", respuesta);

                telefono.Ejecutar("back");
                telefono.Ejecutar("tap Horario feriado");
                // 302 does not allow a reply, so Responder opens nothing.
                Assert.DoesNotContain("Opened:", telefono.Ejecutar("tap Responder"));
            }
            // This phone lists no installed packages, so replying to 303, which allows replies,
            // reports that the app is missing.
            using (Telefono telefono = new Telefono(new OpcionesLanzamiento { CarpetaDatos = carpeta }))
            {
                telefono.Encender();
                telefono.Ejecutar("tap Notificaciones");
                telefono.Ejecutar("tap Encuesta");

                Assert.Contains("La aplicación no está instalada", telefono.Ejecutar("tap Responder"));
            }
        }

        [Fact]
        public void Una_notificacion_tocada_abre_su_detalle_al_iniciar_y_con_la_app_abierta()
        {
            using (Telefono telefono = Crear(new Dictionary<string, string> { { "IDTabla", "303" } }))
            {
                // A launch payload with IDTabla 303 opens that detail at once instead of the home
                // page.
                string pantalla = telefono.Encender();

                Assert.Contains("< Encuesta", pantalla);
                Assert.Contains("WebView (HTML): <p>Del 1 al 10</p>", pantalla);

                pantalla = telefono.Ejecutar("push IDTabla=302");

                Assert.Contains("< Horario feriado", pantalla);
                // Going back from a detail opened by a push lands on the notification list as a
                // root page.
                Assert.Contains("\u2261 Notificaciones", telefono.Ejecutar("back"));
            }
        }

        [Fact]
        public void Un_enlace_abre_el_detalle_guardado_y_uno_desconocido_la_pagina_principal()
        {
            // Opening the list once stores the notifications locally, so the link below can find
            // 302.
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("tap Notificaciones");
            }
            using (Telefono telefono = Crear(enlace: "valrozo://notificacion/?ID=302"))
            {
                Assert.Contains("< Horario feriado", telefono.Encender());
            }
            // These links cover an unknown ID, an ID with no value and a non-numeric ID. Each of
            // them falls back to the home page.
            foreach (string enlace in new[] { "valrozo://notificacion/?ID=999", "valrozo://notificacion/?ID", "valrozo://notificacion/?ID=abc" })
            {
                using (Telefono telefono = Crear(enlace: enlace))
                {
                    Assert.Contains("\u2261 Inicio", telefono.Encender());
                }
            }
        }

        [Fact]
        public void Cada_notificacion_se_guarda_una_vez_y_las_de_mas_de_siete_dias_se_purgan()
        {
            // Puts a notification dated 8 days ago straight into the database before launch, and
            // the refresh must purge it.
            Telefonos.Modificar(carpeta, db => db.Notificacion.Add(new clsNotificacion.tbNotificacion { IDTablaWS = 1, Fecha = DateTime.Today.AddDays(-8), Titulo = "Vieja" }));
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("tap Notificaciones");
                Assert.DoesNotContain("Vieja", telefono.Ejecutar("refresh"));
            }
            List<clsNotificacion.tbNotificacion> guardadas = null;
            Telefonos.Modificar(carpeta, db => guardadas = db.Notificacion.ToList());

            // Only 301 to 303 are stored, each once, even though the list was loaded and then
            // refreshed. 304 is too old, 401 is on another topic, and the seeded row was purged.
            Assert.Equal(new double[] { 301, 302, 303 }, guardadas.Select(n => n.IDTablaWS).OrderBy(x => x));
        }

        [Fact]
        public void Un_ingreso_rechazado_da_Error_y_el_mensaje_del_servicio()
        {
            // Builds a separate database pointing at the service, then sets the static App.DB
            // through reflection, so that SoapService, created with no arguments, reads its URL
            // from that database.
            string ruta = Path.Combine(carpeta, "login.db3");
            LocalDB db = new LocalDB(ruta);
            db.Configuracion.Add(new clsConfiguracion.tbConfiguracion { URLServicio = servicio.Url });
            db.SaveChanges();
            typeof(App).GetProperty("DB").SetValue(null, db);
            try
            {
                // .Result blocks until each login finishes. The wrong password is tried first,
                // then the right one.
                clsMensaje rechazo = new SoapService().LogIn("ana", "mala").Result;
                clsMensaje aceptado = new SoapService().LogIn("ana", "ana123").Result;

                Assert.True(rechazo.Error);
                Assert.Contains("Usuario o clave incorrectos", rechazo.Mensaje);
                Assert.False(aceptado.Error);
            }
            finally
            {
                // Closes the connection so the database file under carpeta is no longer held open.
                db.Conexion.Dispose();
            }
        }
    }
}
