// Sign in, the account web page and sleep on the device with the notification service stand-in
// checking the users, and the rules they rest on.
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
    /// Every test starts from a service data file that lists one user, ana with password ana123.
    /// The tests pass carpeta to Telefonos.Crear and read the saved configuration back from it.
    /// </summary>
    public class PruebasCuenta : PruebasConServicio
    {
        /// <summary>
        /// This is the account page's line on screen after a successful sign-in. The tests look for
        /// it with Contains, so it can sit among other screen lines.
        /// </summary>
        private const string Consulta = "WebView: https://cuenta.grupoficticio.example/consulta.aspx";

        public PruebasCuenta()
            : base(Datos(Usuario("ana", "ana123")))
        {
        }

        /// <summary>
        /// The user name is always ana, and only the password varies. Passing true for recordar
        /// flips the remember switch once. The return value is the screen after tapping Ingresar,
        /// which is either the account page or the sign-in screen with its error.
        /// </summary>
        private static string Ingresar(Telefono telefono, string fila, string clave, bool recordar)
        {
            telefono.Ejecutar("tap " + fila);
            telefono.Ejecutar("type Usuario ana");
            telefono.Ejecutar("type Contraseña " + clave);
            if (recordar)
                telefono.Ejecutar("toggle Recordar usuario");
            return telefono.Ejecutar("tap Ingresar");
        }

        [Fact]
        public void Una_clave_mala_muestra_el_error_sin_guardar_nada_y_la_buena_abre_la_cuenta()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                telefono.Encender();

                string pantalla = Ingresar(telefono, "Grupo Ficticio", "mala", true);

                Assert.Contains("Usuario o contraseña incorrectos.", pantalla);
                // Nothing saved may leave Usuario null, so null and empty both count as nothing
                // stored.
                Assert.Equal("", Telefonos.Configuracion(carpeta).Usuario ?? "");

                // The failed attempt leaves its password in the field. The first tap on txtClave
                // shows it in plain text, and the second hides it again as four dots, one for each
                // letter of mala.
                Assert.Contains("Entry \"CONTRASEÑA DE USUARIO\": mala", telefono.Ejecutar("tap txtClave"));
                Assert.Contains("Entry \"CONTRASEÑA DE USUARIO\": \u2022\u2022\u2022\u2022 ", telefono.Ejecutar("tap txtClave"));
                telefono.Ejecutar("type Contraseña ana123");
                pantalla = telefono.Ejecutar("tap Ingresar");

                // The remember switch flipped during the failed attempt still holds, so this good
                // sign-in saves the user, the password and the remember flag.
                Assert.Contains(Consulta, pantalla);
                clsConfiguracion.tbConfiguracion configuracion = Telefonos.Configuracion(carpeta);
                Assert.Equal("ana", configuracion.Usuario);
                Assert.Equal("ana123", configuracion.Clave);
                Assert.True(configuracion.RecordarUsuario);
            }
        }

        [Fact]
        public void En_modo_administrador_un_rechazo_muestra_el_mensaje_del_servicio()
        {
            // Administrator mode goes into the saved configuration before the phone is created, so
            // the app finds it when it starts.
            Telefonos.Configurar(carpeta, configuracion => configuracion.ModoAdministrador = true);
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                telefono.Encender();

                // The error comes from the service's fault, "Usuario o clave incorrectos.", not
                // from the app's own "Usuario o contraseña incorrectos." shown in the first test.
                string[] alerta = Telefonos.Seccion(Ingresar(telefono, "Grupo Ficticio", "mala", false), "Alert");

                Assert.Equal("**Error!**", alerta[0]);
                Assert.Contains("Usuario o clave incorrectos.", alerta[1]);
            }
        }

        [Fact]
        public void La_cuenta_recorre_su_historial_y_logout_vuelve_al_ingreso_sin_nada_guardado()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                telefono.Encender();
                Ingresar(telefono, "Grupo Ficticio", "ana123", true);
                // Going back from the balance page must land on the account page, so the web view
                // keeps its history.
                telefono.Ejecutar("navigate https://cuenta.grupoficticio.example/saldo.aspx");

                Assert.Contains(Consulta, telefono.Ejecutar("back"));

                // Opening the logout address returns to the sign-in screen. It clears the saved
                // user, the password and the remember flag, even though the flag was set at
                // sign-in.
                string pantalla = telefono.Ejecutar("navigate https://cuenta.grupoficticio.example/logout.aspx");

                Assert.Contains("[ Ingresar ]", pantalla);
                clsConfiguracion.tbConfiguracion configuracion = Telefonos.Configuracion(carpeta);
                Assert.Equal("", configuracion.Usuario);
                Assert.Equal("", configuracion.Clave);
                Assert.False(configuracion.RecordarUsuario);
            }
        }

        [Fact]
        public void Al_salir_sin_recordar_se_borra_el_usuario_y_se_pide_ingresar_otra_vez()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                telefono.Encender();
                Ingresar(telefono, "Grupo Ficticio", "ana123", false);

                // Going home and returning keeps the account page, so sleep alone does not sign
                // out.
                telefono.Ejecutar("home");
                Assert.Contains(Consulta, telefono.Ejecutar("return"));
                telefono.Ejecutar("back");

                // Without remember, going back from the account page and tapping the company again
                // asks for sign-in anew.
                Assert.Contains("[ Ingresar ]", telefono.Ejecutar("tap Grupo Ficticio"));
                Assert.Equal("", Telefonos.Configuracion(carpeta).Usuario);
            }
        }

        [Fact]
        public void Un_usuario_recordado_no_ingresa_otra_vez_y_la_segunda_empresa_abre_su_direccion()
        {
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                telefono.Encender();
                Ingresar(telefono, "Grupo Ficticio", "ana123", true);
                telefono.Ejecutar("home");
                // After this quit, a second phone on the same folder reads the saved sign-in. It
                // opens the first company's account page without asking, and the second company
                // row opens its own address.
                telefono.Ejecutar("quit");
            }
            using (Telefono telefono = Telefonos.Crear(carpeta, false))
            {
                telefono.Encender();

                Assert.Contains(Consulta, telefono.Ejecutar("tap Grupo Ficticio"));
                telefono.Ejecutar("back");
                Assert.Contains("WebView: https://cuenta.grupoficticio.example/vet/consulta.aspx", telefono.Ejecutar("tap Ficticio Vet"));
            }
        }
    }
}
