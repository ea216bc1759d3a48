// Start, the first-run language and the back key on the device, and the rules they rest on.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Dispositivo;
using Xunit;

namespace melviNix.Tests
{
    /// <summary>
    /// Drives a simulated phone through the first start, the choice of language and presses of the
    /// back key, and checks the screen text that each command returns. Each test gets its own
    /// storage folder, which Dispose deletes, so no test sees another's app data. Tests that reopen
    /// the app build a second Telefono on the same folder, passing false where the first passed
    /// true, and check what the first run left behind. Screens are read as named sections and rows
    /// through Telefonos.Seccion and Telefonos.Filas.
    /// </summary>
    public class PruebasInicio : IDisposable
    {
        /// <summary>
        /// This test's phone storage.
        /// </summary>
        private readonly string carpeta = Telefonos.CarpetaNueva();

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards. The recursive
        /// delete removes everything the app wrote, and the Exists check stops Dispose from
        /// throwing when the folder is not there.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(carpeta))
                Directory.Delete(carpeta, true);
        }

        [Fact]
        public void El_primer_inicio_muestra_la_pagina_de_inicio_bajo_el_popup_de_idioma()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, true))
            {
                string pantalla = telefono.Encender();

                // The popup must list exactly these three languages, in this order.
                Assert.Equal(new[] { "Español", "Inglés", "Portugués" }, Telefonos.Filas(Telefonos.Seccion(pantalla, "Popup")));
                string[] detras = Telefonos.Seccion(pantalla, "Behind");
                // The page behind the popup is already built. Its first line is the title, marked
                // with the menu glyph (≡).
                Assert.Equal("\u2261 Inicio", detras[0]);
                Assert.Contains("Notificaciones", Telefonos.Filas(detras));
                // The first start must create the database under the files folder of the package
                // named in the manifest.
                Assert.True(File.Exists(Path.Combine(carpeta, "data", telefono.Manifiesto.Paquete, "files", "ConsultasZALRANEX.db3")));
                EstadoPush push = telefono.LeerPush();
                Assert.False(string.IsNullOrEmpty(push.AppId));
                Assert.Equal("clientes", push.Etiquetas["user_type"]);
            }
        }

        [Fact]
        public void Elegir_ingles_reconstruye_la_pagina_principal_en_ingles_y_el_popup_no_vuelve()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, true))
            {
                telefono.Encender();

                // A single tap both closes the popup and rebuilds the page in English, all within
                // the screen that this tap returns.
                string pantalla = telefono.Ejecutar("tap Inglés");

                Assert.Empty(Telefonos.Seccion(pantalla, "Popup"));
                Assert.Contains("\u2261 Home", pantalla);
                Assert.Contains("Notifications", Telefonos.Filas(pantalla.Split('\n')));
                // The app quits before the phone is disposed, so the second launch below runs over
                // whatever the first one saved.
                telefono.Ejecutar("quit");
            }
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                string pantalla = telefono.Encender();

                // With no popup on the second launch, the language choice must have been stored.
                Assert.Empty(Telefonos.Seccion(pantalla, "Popup"));
                Assert.Contains("\u2261 Home", pantalla);
            }
        }

        [Fact]
        public void Atras_dos_veces_seguidas_en_inicio_cierra_la_app()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, true))
            {
                telefono.Encender();
                telefono.Ejecutar("tap Español");

                // Both presses run straight after each other, inside the two-second window
                // described in the last test. The first press only shows the toast and stays on
                // Inicio. The second leaves the app for the phone's home screen.
                string primera = telefono.Ejecutar("back");
                string segunda = telefono.Ejecutar("back");

                Assert.Contains("Toast: Presione atrás nuevamente para salir", primera);
                Assert.Contains("\u2261 Inicio", primera);
                Assert.Contains("---- Home screen ----", segunda);
                Assert.DoesNotContain("\u2261 Inicio", segunda);
            }
        }

        [Fact]
        public void Las_filas_del_menu_se_guardan_una_sola_vez()
        {
            string[] primeras;
            using (Telefono telefono = Telefonos.Crear(carpeta, true))
            {
                telefono.Encender();
                telefono.Ejecutar("tap Español");
                primeras = Telefonos.Filas(Telefonos.Seccion(telefono.Ejecutar("menu"), "Side menu"));
            }
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                telefono.Encender();
                string[] segundas = Telefonos.Filas(Telefonos.Seccion(telefono.Ejecutar("menu"), "Side menu"));

                // The first run has 7 rows. The same rows, with no duplicates, after reopening
                // show that a later start does not store the menu rows again.
                Assert.Equal(7, primeras.Length);
                Assert.Equal(primeras, segundas);
            }
        }

        [Fact]
        public void El_popup_de_idioma_no_vuelve_una_vez_elegido_el_idioma()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, true))
            {
                telefono.Encender();
                Assert.Empty(Telefonos.Seccion(telefono.Ejecutar("tap Portugués"), "Popup"));
                // Leaving the app and coming back to it does not bring it back either.
                telefono.Ejecutar("home");
                // Leaving with home and coming back with return must not show the popup again.
                Assert.Empty(Telefonos.Seccion(telefono.Ejecutar("return"), "Popup"));
            }
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                Assert.Empty(Telefonos.Seccion(telefono.Encender(), "Popup"));
            }
        }

        [Fact]
        public void Una_sola_pulsacion_de_atras_se_consume_con_un_toast()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, true))
            {
                telefono.Encender();
                telefono.Ejecutar("tap Español");

                string primera = telefono.Ejecutar("back");
                // More than two seconds later a press counts as a first one again.
                Thread.Sleep(2100);
                string tardia = telefono.Ejecutar("back");

                foreach (string pantalla in new[] { primera, tardia })
                {
                    Assert.Contains("Toast: Presione atrás nuevamente para salir", pantalla);
                    Assert.Contains("\u2261 Inicio", pantalla);
                }
                // The app is still running after both presses, since neither of them closed it.
                Assert.True(telefono.Encendido);
            }
        }
    }
}
