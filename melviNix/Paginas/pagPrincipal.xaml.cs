/*
 * Sets up the main master-detail screen and routes taps on the side menu to pages. The first
 * detail page depends on whether a start web address is configured. Each selected menu item builds
 * a page from its target type. Notification, contact and web-query pages get their own constructor
 * arguments. An open-page action shows the web-query or settings page modally and replaces the
 * detail for any other page. A web query is swapped for a login page when the user is not
 * remembered. A sign-out action first clears the stored user, password and remember flag in the
 * configuration record, then shows the built page as the detail.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using melviNix.Modelos;
using melviNix.Resources;
using melviNix.Interfaces;
using melviNix.DB;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagPrincipal : MasterDetailPage
    {
        public pagPrincipal()
        {
            InitializeComponent();

            // An empty start address selects the native start page; any other value selects the
            // web start page.
            if (App.URLWebInicio != "")
            {
                Detail = new NavigationPage(new pagInicioWeb());
            }
            else
            {
                Detail = new NavigationPage(new pagInicio());
            }

            NavBar.BarBackgroundColor = Color.FromHex(App.AppColor);

            //Menú
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as clsMnuItem.tbmnuItem;
            if (item == null)
                return;

            // Only the first configuration row is used; it is cleared on sign-out and read again
            // below for the remember-user check.
            clsConfiguracion.tbConfiguracion _DatosConfiguracion = App.DB.Configuracion.FirstOrDefault();

            // Desde aquí, antes de que detecte en el siguiente if que aún Recordaba Usuario
            if (item.Accion == clsMnuItem.EAccion.CerrarSesion)
            {
                DependencyService.Get<ISesion>().CerrarSesion();
                //RecordarUsuario false
                _DatosConfiguracion.Usuario = "";
                _DatosConfiguracion.Clave = "";
                // With the flag false, any web query opened afterwards goes through the login page
                // instead.
                _DatosConfiguracion.RecordarUsuario = false;
                App.DB.Entry(_DatosConfiguracion).State = DataBase.EntryState.Modify;
                App.DB.SaveChanges();
            }

            Page P;

            if (item.TargetType == typeof(pagNotificaciones))
                P = new pagNotificaciones(true, false);
            else if (item.TargetType == typeof(pagContacto))
                P = new pagContacto(false);
            else if (item.TargetType == typeof(pagConsultaWeb))
            {
                // The third argument is false when no second company is configured or the title
                // names the main company; with a second company set and a title lacking the main
                // name, it is true.
                if (App.NombreOtraEmpresa=="" || item.Title.Contains(App.NombreEmpresa))
                {
                    P = new pagConsultaWeb(true, "", false);
                }
                else
                {
                    P = new pagConsultaWeb(true, "", true);
                }
            }
            else
                P = (Page)Activator.CreateInstance(item.TargetType);

            // Only AbrirPagina and CerrarSesion change what is shown; any other action just clears
            // the selection.
            if (item.Accion == clsMnuItem.EAccion.AbrirPagina)
            {
                if (item.TargetType == typeof(pagConsultaWeb))
                {
                    //Si no guarda el login lo va a pedir
                    if (item.TargetType == typeof(pagConsultaWeb) && _DatosConfiguracion.RecordarUsuario == false)
                    {
                        if (App.NombreOtraEmpresa == "" || item.Title.Contains(App.NombreEmpresa))
                        {
                            P = new pagLogIn(true, "", false);
                        }
                        else
                        {
                            P = new pagLogIn(true, "", true);
                        }
                        P.Title = AppResources.LoginTitle;
                    }


                    // The modal page gets its own bar in the app color and leaves the current
                    // detail page underneath.
                    NavigationPage navigationPage = new NavigationPage(P)
                    {
                        BarBackgroundColor = Color.FromHex(App.AppColor)
                    };
                    Navigation.PushModalAsync(navigationPage);
                }
                else if (item.TargetType == typeof(pagConfiguracion))
                {
                    // A fresh settings page replaces the one built above before it is shown.
                    P = (Page)Activator.CreateInstance(typeof(pagConfiguracion));

                    NavigationPage navigationPage = new NavigationPage(P)
                    {
                        BarBackgroundColor = Color.FromHex(App.AppColor)
                    };
                    Navigation.PushModalAsync(navigationPage);
                }
                else
                {
                    P.Title = item.Title;

                    Detail = new NavigationPage(P)
                    {
                        BarBackgroundColor = Color.FromHex(App.AppColor)
                    };
                }

                // Closes the menu drawer once navigation has started.
                IsPresented = false;
            }
            else if (item.Accion == clsMnuItem.EAccion.CerrarSesion)
            {
                DependencyService.Get<ISesion>().CerrarSesion();

                Detail = new NavigationPage(P)
                {
                    BarBackgroundColor = Color.FromHex(App.AppColor)
                };
                IsPresented = false;
            }

            // Clearing the selection lets the same item be tapped again and fire the handler.
            MasterPage.ListView.SelectedItem = null;
        }
    }
}
