using System.Linq;
using melviNix.Controles;
using static melviNix.Modelos.clsConfiguracion;

namespace melviNix.Modelos
{
    /// <summary>
    /// The company this build is for.
    /// </summary>
    public class clsEmpresa
    {
        /// <summary>
        /// Sets the company's values on App and, on a first run, stores the configuration row
        /// from them.
        /// </summary>
        public void ConfiguraApp()
        {
            App.AppID = "5f3c2a10-7b4e-4d2a-9c61-0e8f4b7a2d15";
            App.AppIDStore = "1500000001";
            App.AppName = "com.grupoficticio.valrozo";
            App.AppScheme = "valrozo";
            App.AppIdiomaPrincipal = "es";
            App.Topico = "clientes";
            App.URLServicio = "http://127.0.0.1:5080/ssgwebservice/servicenotificacion.asmx";
            App.URLConsulta = "https://cuenta.grupoficticio.example/consulta.aspx";
            App.URLConsultaOtraBD = "https://cuenta.grupoficticio.example/vet/consulta.aspx";
            App.URLWebInicio = "";

            App.NombreEmpresa = "Grupo Ficticio";
            App.NombreOtraEmpresa = "Ficticio Vet";
            App.EmailEmpresa = "contacto@grupoficticio.example";
            App.SitioWeb = "https://www.grupoficticio.example";

            App.AppColor = "#1B5E20";
            App.ButtonColor = "#2E7D32";
            App.ColorTextoCabecera = "#FFFFFF";
            App.ColorTextoBotones = "#FFFFFF";
            App.ColorTextoTitulo = "#FFFFFF";
            App.ColorTexto = "#1B5E20";
            App.ColorTextoInicio = "#FFFFFF";
            App.StartGradientColor = "#1B5E20";
            App.EndGradientColor = "#66BB6A";
            App.StartGradientColorInicio = "#1B5E20";
            App.EndGradientColorInicio = "#66BB6A";
            App.AngleGradientColor = 90;
            App.GradientOrientationFrame = GradientFrame.GradientOrientationStates.Horizontal;
            App.GradientOrientationButton = GradientButton.GradientOrientationStates.Horizontal;

            App.FondoInicio = "fondo_inicio.jpg";
            App.OpacidadInicio = 0.4;
            App.FondoLogin = "fondo_login.jpg";
            App.OpacidadLogin = 0.4;
            App.FondoContactos = "fondo_contacto.jpg";
            App.OpacidadContacto = 0.3;
            App.FondoNotificaciones = "#FFFFFF";
            App.FondoCabecera = "cabecera_menu.png";
            App.OpacidadCabecera = 1;
            App.LogoLogin = "logo_login.png";
            App.LogoLoginOtraBD = "logo_login_vet.png";
            App.LogoCabecera = "logo_cabecera.png";
            App.LogoLoginHeightRequest = 120;
            App.LogoLoginWidthRequest = 240;
            App.LogoLoginOtraBDHeightRequest = 120;
            App.LogoLoginOtraBDWidthRequest = 240;
            App.LogoInicioHeightRequest = 100;
            App.LogoInicioWidthRequest = 200;
            App.LogoCabeceraHeightRequest = 80;
            App.LogoCabeceraWidthRequest = 160;
            App.HeightRequestButtonInicio = 70;
            App.OpacidadBotonesInicio = 0.9;
            App.CornerRadiusLogin = 20;
            App.CornerRadiusInicio = 20;
            App.FrameIdiomaWidthRequest = 280;
            App.FrameIdiomaHeightRequest = 330;

            if (App.DB.Configuracion.FirstOrDefault() == null)
            {
                App.DB.Configuracion.Add(new tbConfiguracion
                {
                    Usuario = "",
                    Clave = "",
                    RecordarUsuario = false,
                    LenguajeISO = App.AppIdiomaPrincipal,
                    LenguajeSeleccionado = false,
                    ModoAdministrador = false,
                    URLServicio = App.URLServicio,
                    URLConsulta = App.URLConsulta,
                    URLConsultaOtraBD = App.URLConsultaOtraBD,
                    Topico = App.Topico
                });
                App.DB.SaveChanges();
            }
        }
    }
}
