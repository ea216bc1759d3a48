// Home, contact, side menu, settings and the update check on the device, and the rules they rest
// on.
using System;
using System.IO;
using System.Linq;
using Dispositivo;
using melviNix.Modelos;
using Xunit;
using static melviNix.Tests.ServicioNotificaciones;

namespace melviNix.Tests
{
    /// <summary>
    /// Drives home, contact, the side menu, settings and the update prompt on the simulated phone.
    /// These tests use the service from PruebasConServicio, seeded with one clientes notification
    /// and one vet notification, each a day old. Crear sets the version the store reports and the
    /// packages installed on the phone. Some tests seed the stored configuration before launch with
    /// Telefonos.Configurar, and some read it back afterwards with Telefonos.Configuracion.
    /// Administrator mode takes five taps on the version label and then a password, and
    /// AbrirAdministrador performs those taps.
    /// </summary>
    public class PruebasPaginas : PruebasConServicio
    {
        public PruebasPaginas()
            : base(Datos(
                Notificacion(501, 1, "clientes", "Aviso de clientes", "<p>Clientes</p>"),
                Notificacion(502, 1, "vet", "Aviso de la veterinaria", "<p>Vet</p>")))
        {
        }

        /// <summary>
        /// With no packages given, the list is empty. The contact test shows that links then open
        /// as web addresses instead of app schemes.
        /// </summary>
        private Telefono Crear(string versionTienda = null, params string[] paquetes)
        {
            return new Telefono(new OpcionesLanzamiento { CarpetaDatos = carpeta, VersionTienda = versionTienda, Paquetes = paquetes.ToList() });
        }

        /// <summary>
        /// The first four taps only show countdown toasts, and the fifth shows the password field.
        /// Returns the screen after the fifth tap.
        /// </summary>
        private static string AbrirAdministrador(Telefono telefono)
        {
            telefono.Ejecutar("menu");
            telefono.Ejecutar("tap Configuración");
            for (int i = 0; i < 4; i++)
                telefono.Ejecutar("tap 1.0");
            return telefono.Ejecutar("tap 1.0");
        }

        [Fact]
        public void Las_filas_de_inicio_abren_sus_paginas_y_el_sitio_web()
        {
            using (Telefono telefono = Crear())
            {
                telefono.Encender();

                Assert.Contains("Opened: https://www.grupoficticio.example", telefono.Ejecutar("tap Sitio web"));
                // Home rows push their pages, so the titles start with the back mark (<), and back
                // returns to Inicio.
                Assert.Contains("< Notificaciones", telefono.Ejecutar("tap Notificaciones"));
                telefono.Ejecutar("back");
                Assert.Contains("< Contacto", telefono.Ejecutar("tap Contacto"));
                telefono.Ejecutar("back");
                // This row opens a page with an Ingresar button rather than an external address.
                Assert.Contains("[ Ingresar ]", telefono.Ejecutar("tap Ficticio Vet"));
            }
        }

        [Fact]
        public void Cada_contacto_abre_su_direccion_y_la_app_instalada_su_esquema()
        {
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("tap Contacto");

                Assert.Contains("Opened: tel:+5493585550024", telefono.Ejecutar("tap (0358) 5550024"));
                Assert.Contains("Opened: tel:+549357155027", telefono.Ejecutar("tap (03571) 1555027"));
                Assert.Contains("Opened: geo:0,0?q=Grupo+Ficticio+Cereales", telefono.Ejecutar("tap Avenida Ejemplo 100"));
                Assert.Contains("Opened: mailto:contacto@grupoficticio.example", telefono.Ejecutar("tap contacto@grupoficticio.example"));
                Assert.Contains("Opened: https://www.grupoficticio.example", telefono.Ejecutar("tap www.grupoficticio.example"));
                Assert.Contains("Opened: https://www.facebook.com/100000000000006", telefono.Ejecutar("tap Grupo Ficticio Cereales"));
                Assert.Contains("Opened: https://api.whatsapp.com/send?text=&phone=+5493585550028", telefono.Ejecutar("tap (0358) 5550028"));
                // This row opens nothing, so the screen it returns has no Opened line.
                Assert.DoesNotContain("Opened:", telefono.Ejecutar("tap AGROCEREALES"));
            }
            // When the Facebook and Instagram packages are installed, the same rows open app
            // schemes instead of web addresses.
            using (Telefono telefono = Crear(null, "com.facebook.katana", "com.instagram.android"))
            {
                telefono.Encender();
                telefono.Ejecutar("tap Contacto");

                Assert.Contains("Opened: fb://page/100000000000006", telefono.Ejecutar("tap Grupo Ficticio Cereales"));
                Assert.Contains("Opened: instagram://user?username=grupoficticio.cereales", telefono.Ejecutar("tap @grupoficticio.cereales"));
            }
        }

        [Fact]
        public void El_menu_abre_cada_pagina_y_cerrar_sesion_borra_el_usuario()
        {
            // Stores a remembered user and password before launch, so that Cerrar sesión has
            // something to clear.
            Telefonos.Configurar(carpeta, configuracion =>
            {
                configuracion.Usuario = "ana";
                configuracion.Clave = "ana123";
                configuracion.RecordarUsuario = true;
            });
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("menu");
                // Menu entries open root pages, so the titles carry ≡, unlike the < of the pages
                // opened from home rows.
                Assert.Contains("\u2261 Notificaciones", telefono.Ejecutar("tap Notificaciones"));
                telefono.Ejecutar("menu");
                Assert.Contains("\u2261 Contacto", telefono.Ejecutar("tap Contacto"));
                telefono.Ejecutar("menu");
                Assert.Contains("WebView: https://cuenta.grupoficticio.example/consulta.aspx", telefono.Ejecutar("tap Mi cuenta (Grupo Ficticio)"));
                telefono.Ejecutar("back");
                telefono.Ejecutar("menu");
                Assert.Contains("Toolbar: [ Guardar ] [ Cancelar ]", telefono.Ejecutar("tap Configuración"));
                // Cancelar leaves settings and returns to the page that was open before, here
                // Contacto.
                Assert.Contains("\u2261 Contacto", telefono.Ejecutar("tap Cancelar"));
                telefono.Ejecutar("menu");

                Assert.Contains("\u2261 Inicio", telefono.Ejecutar("tap Cerrar sesión"));

                // Signing out must blank the user and password and turn off RecordarUsuario in the
                // stored configuration.
                clsConfiguracion.tbConfiguracion guardada = Telefonos.Configuracion(carpeta);
                Assert.Equal("", guardada.Usuario);
                Assert.Equal("", guardada.Clave);
                Assert.False(guardada.RecordarUsuario);
            }
        }

        [Fact]
        public void Configuracion_cambia_el_idioma_y_en_modo_administrador_la_direccion_del_servicio()
        {
            // Seeds a different URL, so the test can see the admin field show it and can then
            // replace it with servicio.Url.
            Telefonos.Configurar(carpeta, configuracion => configuracion.URLServicio = "http://127.0.0.1:9/ssgwebservice/servicenotificacion.asmx");
            using (Telefono telefono = Crear())
            {
                telefono.Encender();

                string pantalla = AbrirAdministrador(telefono);

                // The version label, which is the tap target of the admin countdown, shows 1.0.
                Assert.Contains("Versión actual\n1.0", pantalla);
                telefono.Ejecutar("type CONTRASEÑA ADMIN_PASSWORD_PLACEHOLDER");
                pantalla = telefono.Ejecutar("tap VALIDAR");
                // After a valid password, the unlabelled entries show the stored URL and the topic
                // clientes.
                Assert.Contains("Entry \"\": http://127.0.0.1:9/ssgwebservice/servicenotificacion.asmx", pantalla);
                Assert.Contains("Entry \"\": clientes", pantalla);
                telefono.Ejecutar("type URL DEL WEB SERVICE " + servicio.Url);
                telefono.Ejecutar("type TÓPICO vet");
                // Here the picker is found by its label, Idioma. The next test finds it by its
                // name, lstLenguaje.
                telefono.Ejecutar("pick Idioma Inglés");

                Assert.Contains("\u2261 Home", telefono.Ejecutar("tap Guardar"));
                string[] filas = Telefonos.Filas(telefono.Ejecutar("tap Notifications").Split('\n'));
                Assert.Single(filas);
                // After saving, the list shows only the vet notification. So the new URL and the
                // topic vet both took effect, and the clientes item was never shown.
                Assert.EndsWith("Aviso de la veterinaria**", filas[0]);
            }
            clsConfiguracion.tbConfiguracion guardada = Telefonos.Configuracion(carpeta);
            Assert.Equal(servicio.Url, guardada.URLServicio);
            // Inglés is stored as its code, en.
            Assert.Equal("en", guardada.LenguajeISO);
        }

        [Fact]
        public void Los_idiomas_se_guardan_con_su_codigo_y_uno_desconocido_se_muestra_como_espanol()
        {
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("menu");
                telefono.Ejecutar("tap Configuración");
                telefono.Ejecutar("pick lstLenguaje Portugués");
                // The Portuguese home title confirms the rebuild. The save button becomes Salvar,
                // which the second pass below taps.
                Assert.Contains("\u2261 Início", telefono.Ejecutar("tap Guardar"));
                Assert.Equal("pt", Telefonos.Configuracion(carpeta).LenguajeISO);

                telefono.Ejecutar("menu");
                telefono.Ejecutar("tap Configuración");
                telefono.Ejecutar("pick lstLenguaje Espanhol");
                Assert.Contains("\u2261 Inicio", telefono.Ejecutar("tap Salvar"));
                Assert.Equal("es", Telefonos.Configuracion(carpeta).LenguajeISO);
            }
            // fr is not one of the three languages, so the picker must fall back to showing
            // Español.
            Telefonos.Configurar(carpeta, configuracion => configuracion.LenguajeISO = "fr");
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("menu");

                Assert.Contains("Picker \"\": Español", telefono.Ejecutar("tap Configuración"));
            }
        }

        [Fact]
        public void El_contador_de_administrador_avisa_los_pasos_y_una_clave_mala_no_cambia_nada()
        {
            using (Telefono telefono = Crear())
            {
                telefono.Encender();
                telefono.Ejecutar("menu");
                telefono.Ejecutar("tap Configuración");
                // Line [1] of each returned screen is the toast. The four taps count down 4, 3, 2,
                // 1.
                string[] avisos = Enumerable.Range(0, 4).Select(i => telefono.Ejecutar("tap 1.0").Split('\n')[1]).ToArray();

                // The strings must match exactly. The last one has two spaces after the colon and
                // uses the singular paso.
                Assert.Equal(new[] { "Toast: 4 pasos para ser administrador", "Toast: 3 pasos para ser administrador", "Toast: 2 pasos para ser administrador", "Toast:  1 paso para ser administrador" }, avisos);
                Assert.Contains("[ VALIDAR ]", telefono.Ejecutar("tap 1.0"));

                telefono.Ejecutar("type CONTRASEÑA mala");
                string pantalla = telefono.Ejecutar("tap VALIDAR");

                Assert.DoesNotContain("[ VALIDAR ]", pantalla);
                Assert.Contains("Entry \"\":  (disabled)", pantalla);
                // A wrong password hides VALIDAR, leaves the entries empty and disabled, and does
                // not store ModoAdministrador.
                Assert.False(Telefonos.Configuracion(carpeta).ModoAdministrador);
            }
        }

        [Fact]
        public void Otra_version_en_la_tienda_pide_actualizar_y_abre_la_tienda()
        {
            // The store reports 1.1 while the app is 1.0, so the prompt appears at start.
            using (Telefono telefono = Crear("1.1"))
            {
                string pantalla = telefono.Encender();

                Assert.Contains("**Actualización disponible**", pantalla);
                // Without com.google.android.gms installed, Sí opens the store's web address. When
                // it is installed, Sí opens the market: scheme.
                Assert.Contains("Opened: https://play.google.com/store/apps/details?id=com.grupoficticio.valrozo", telefono.Ejecutar("tap Sí"));
            }
            using (Telefono telefono = Crear("1.1", "com.google.android.gms"))
            {
                telefono.Encender();

                Assert.Contains("Opened: market://details?id=com.grupoficticio.valrozo", telefono.Ejecutar("tap Sí"));
            }
        }

        [Fact]
        public void La_primera_vuelta_tras_iniciar_no_busca_actualizacion_y_las_siguientes_si()
        {
            using (Telefono telefono = Crear("1.1"))
            {
                telefono.Encender();
                telefono.Ejecutar("tap Cancelar");
                telefono.Ejecutar("home");

                // The first return after the launch does not show the update alert. The second
                // return shows it again.
                Assert.Empty(Telefonos.Seccion(telefono.Ejecutar("return"), "Alert"));
                telefono.Ejecutar("home");
                Assert.NotEmpty(Telefonos.Seccion(telefono.Ejecutar("return"), "Alert"));
            }
            using (Telefono telefono = Crear("1.0"))
            {
                // When the store reports the same 1.0, no alert appears.
                Assert.Empty(Telefonos.Seccion(telefono.Encender(), "Alert"));
            }
        }
    }
}
