/*
 * Shows the stored notifications newest first and lets the user open one, or switch on a
 * multi-select mode to mark several as read or soft-delete them. Every change is written to App.DB
 * one row at a time and the list is then rebuilt by Refrescar. Refrescar also purges old rows, can
 * pull new rows from the web service, and updates the unread badge. The Refresca flag, set just
 * before each Refrescar call, decides whether that rebuild downloads. The toolbar is rebuilt by
 * AgregarToolbarItems after each action, so the buttons shown always follow the current mode and
 * selection count.
 */
using System;
using System.Linq;
using System.ComponentModel;
using melviNix.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using melviNix.Controles;
using melviNix.Resources;
using melviNix.Modelos;
using static melviNix.Modelos.clsNotificacion;
using melviNix.DB;
using static melviNix.DB.DataBase;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagNotificaciones : ContentPage, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so it is shared by every instance of this page; each loop and handler overwrites
        /// it with the item it is working on, and it is only a scratch reference.
        /// </summary>
        private static tbNotificacion notificacion;
        public SelectableObservableCollection<string> Items { get; set; } = new SelectableObservableCollection<string>();//собственно и есть связанный список
        /// <summary>
        /// Backing field that the methods below write directly, so only the EnableMultiSelect
        /// setter raises a change notification.
        /// </summary>
        private bool enableMultiSelect;
        private bool bExit;
        private static int INTERVALOCERRAR = 2000;
        /// <summary>
        /// Holds the current reading from ICloseApplication.Intervalo(), compared against the
        /// previous back-press reading plus INTERVALOCERRAR.
        /// </summary>
        private long INTERVALO;
        private long tiempoPrimerClick;//предыдущее время клика для выхода из приложения
        /// <summary>
        /// When true, OnBackButtonPressed skips the double-press handling and returns bExit, which
        /// stays false, so the default back navigation runs.
        /// </summary>
        private bool vieneDeContacto;
        /// <summary>
        /// Tells the next Refrescar call whether to download from the web service; each action sets
        /// it just before refreshing.
        /// </summary>
        private bool Refresca = true;

        public pagNotificaciones(bool refr, bool desdeContacto)
        {
            InitializeComponent();
            vieneDeContacto = desdeContacto;
            SetStyle();

            Title = AppResources.NotificationsTitle;
            BackgroundColor = Color.FromHex(App.FondoNotificaciones);
            this.enableMultiSelect = false;
            AgregarToolbarItems(true);
            // Items is still empty here, so Cancelar sets Refresca to false and its refresh only
            // reads local rows; Refresca is then set back so that a refr request, or the next
            // refresh, downloads.
            Cancelar();
            Refresca = true;
            if (refr)
            {
                Refrescar();
            }
        }

        /// <summary>
        /// Returning true consumes the back press; returning false lets the default back action
        /// run.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (vieneDeContacto == false)
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        bExit = false;
                        break;

                    case Device.Android:

                        // Example: with the previous press recorded at 0 and a reading of 10000, 0
                        // + 2000 is not greater, so a toast is shown and the press consumed; a
                        // second press reading 11500 gives 12000 > 11500, so the back action
                        // proceeds.
                        INTERVALO = DependencyService.Get<ICloseApplication>().Intervalo();
                        if (this.tiempoPrimerClick + INTERVALOCERRAR > INTERVALO)
                        {
                            base.OnBackButtonPressed();
                            bExit = false;
                        }
                        else
                        {
                            DependencyService.Get<IMessage>().ShortAlert(AppResources.PressExitTitle);
                            bExit = true;
                        }
                        // The time is recorded after either branch, so each press starts a new
                        // window.
                        tiempoPrimerClick = DependencyService.Get<ICloseApplication>().Intervalo();
                        break;

                    default:
                        break;
                }
            }
            return bExit;
            
        }

        public bool EnableMultiSelect
        {
            get => enableMultiSelect;

            set
            {
                enableMultiSelect = value;
                OnPropertyChanged("EnableMultiSelect");
            }
        }

        /// <summary>
        /// Enters multi-select: the switch is turned on and every stored selection is cleared and
        /// saved, so the mode starts with none selected and the toolbar shows only Cancel.
        /// </summary>
        public void Modificar()
        {
            SW.IsToggled = true;
            enableMultiSelect = true;
            bool res = false;
            foreach (SelectableItem item in Items)
            {
                if (item != null)
                {
                    notificacion = item.Notificacion;
                    notificacion.IsSelected = false;
                    App.DB.Entry(notificacion).State = EntryState.Modify;
                    App.DB.SaveChanges();
                    res = true;
                }
            }
            AgregarToolbarItems(false);
            // Any cleared item makes the refresh download as well; with an empty list it only
            // reloads local rows.
            if (res)
            {
                Refresca = true;
            }
            else
            {
                Refresca = false;
            }
            Refrescar();
        }

        /// <summary>
        /// Leaves multi-select by clearing and saving every selection, then restores the single
        /// Modify button.
        /// </summary>
        public void Cancelar()
        {
            SW.IsToggled = false;
            enableMultiSelect = false;
            bool res = false;
            foreach (SelectableItem item in Items)
            {
                if (item != null)
                {
                    notificacion = item.Notificacion;
                    notificacion.IsSelected = false;
                    App.DB.Entry(notificacion).State = EntryState.Modify;
                    App.DB.SaveChanges();
                    res = true;
                }
            }
            AgregarToolbarItems(true);
            if (res)
            {
                Refresca = true;
            }
            else
            {
                Refresca = false;
            }
            Refrescar();
        }

        /// <summary>
        /// Soft-deletes: selected rows are flagged Eliminado and also marked read, so they drop out
        /// of the list and out of the unread badge count while staying in the table.
        /// </summary>
        public async void Eliminar()
        {
            bool res = false;
            if (await DisplayAlert(AppResources.AttentionTitle, AppResources.DeleteNotificationsTitle, AppResources.ConfirmBotton, AppResources.CancelBotton))
            {
                foreach (SelectableItem<tbNotificacion> item in Items)
                {
                    if (item.IsSelected)
                    {
                        if (item != null)
                        {
                            notificacion = item.Notificacion;
                            notificacion.TipoFuente = FontAttributes.None;
                            notificacion.Leido = true;
                            notificacion.Eliminado = true;
                            notificacion.IsSelected = false;
                            App.DB.Entry(notificacion).State = EntryState.Modify;
                            App.DB.SaveChanges();
                            res = true;
                            // Multi-select is switched off only when at least one row was changed.
                            SW.IsToggled = false;
                            this.enableMultiSelect = false;
                        }
                    }
                }
                AgregarToolbarItems(true);
                if (res)
                {
                    Refresca = true;
                }
                else
                {
                    Refresca = false;
                }
                Refrescar();
            }
            else {
                // Declining the dialog leaves multi-select mode and clears all selections.
                Cancelar();
                Refrescar();
            }
        }

        /// <summary>
        /// Same flow as Eliminar, but the selected rows are only marked read and kept in the list
        /// with normal font.
        /// </summary>
        public async void Leido()
        {
            bool res = false;
            if (await DisplayAlert(AppResources.AttentionTitle, AppResources.ReadNotificationsTitle, AppResources.ConfirmBotton, AppResources.CancelBotton))
            {
                foreach (SelectableItem<tbNotificacion> item in Items)
                {
                    if (item.IsSelected)
                    {
                        if (item != null)
                        {
                            notificacion = item.Notificacion;
                            notificacion.TipoFuente = FontAttributes.None;
                            notificacion.Leido = true;
                            notificacion.IsSelected = false;
                            App.DB.Entry(notificacion).State = EntryState.Modify;
                            App.DB.SaveChanges();
                            res = true;
                            SW.IsToggled = false;
                            this.enableMultiSelect = false;
                        }
                    }
                }
                AgregarToolbarItems(true);
                if (res)
                {
                    Refresca = true;
                }
                else
                {
                    Refresca = false;
                }
                Refrescar();
            }
            else
            {
                Cancelar();
                Refrescar();
            }
        }

        public void EliminarNotifViejas()
        {
            clsNotificacion c = new clsNotificacion();
            // The cutoff is midnight seven days before today, because DateTime.Today has no time
            // part.
            c.EliminaNotificaciones(DateTime.Today.AddDays(-7));
        }

        public async void OnItemSelected(Object sender, SelectedItemChangedEventArgs e)
        {
            try
            {
                // Clearing SelectedItem below raises this event again with null, which this check
                // ignores.
                if (e.SelectedItem == null)
                    return;
                if (e.SelectedItem is SelectableItem item)
                {
                    notificacion = item.Notificacion;
                    // With multi-select off, a tap marks the row read, saves it, opens its detail
                    // page and refreshes locally without downloading.
                    if (!SW.IsToggled)
                    {
                        notificacion.TipoFuente = FontAttributes.None;
                        notificacion.Leido = true;
                        App.DB.Entry(notificacion).State = EntryState.Modify;
                        App.DB.SaveChanges();
                        await Navigation.PushAsync(new pagDetalleNotificacion(notificacion));
                        ((ListView)sender).SelectedItem = null;
                        AgregarToolbarItems(true);
                        Refresca = false;
                        Refrescar();
                    }
                    else
                    {
                        // With multi-select on, a tap only flips the selection in memory; nothing
                        // is saved until Eliminar, Leido, Modificar or Cancelar runs.
                        if (notificacion.IsSelected)
                        {
                            notificacion.IsSelected = false;
                        }
                        else
                        {
                            notificacion.IsSelected = true;
                        }
                        ((ListView)sender).SelectedItem = null;
                        // Recounting the selection here makes Delete and Read appear as soon as
                        // one row is selected and disappear when none is.
                        AgregarToolbarItems(false);
                    }
                }
            }
            catch (Exception lo)
            {
                throw lo;
            }
        }

        private void SetStyle()
        {
            // Phones choose a label style by screen height: up to 600 small, up to 850 medium, up
            // to 1000 large, above that extra large; for example a height of 900 picks LargeLabel.
            // Tablets use the tablet style at any height.
            var h = App.ScreenHeight;
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                Resources["labelStyle"] = Resources["Tablet"];
            }
            else
            {
                if (h <= 600)
                {
                    Resources["labelStyle"] = Resources["SmallLabel"];
                }
                else if (h <= 850)
                {
                    Resources["labelStyle"] = Resources["MediumLabel"];

                }
                else if (h <= 1000)
                {
                    Resources["labelStyle"] = Resources["LargeLabel"];
                }
                else
                {
                    Resources["labelStyle"] = Resources["ExtraLargeLabel"];
                }
            }
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Resources["frameStyle"] = Resources["frameStyleIOS"];
                    break;
                case Device.Android:
                    Resources["frameStyle"] = Resources["frameStyleAndroid"];
                    break;
                // Other platforms keep whatever frameStyle the page resources already define.
                default:
                    break;
            }
        }

        /// <summary>
        /// The list is filled from local rows first, so it shows data even while the download is
        /// pending; it is rebuilt only if the download stored something new.
        /// </summary>
        private async void Refrescar()
        {
            Items.Clear();
            // Old rows are purged before reading, so they are not shown.
            EliminarNotifViejas();
            bool descarga = false;
            // This snapshot lists the stored rows; downloads are checked against the table itself,
            // so a refresh that overlaps this one does not store the same notification again.
            var Notif = App.DB.Notificacion.ToList();
            foreach (tbNotificacion objNotif in Notif.OrderByDescending(x => x.Fecha).ToList())
            {
                if (!objNotif.Eliminado)//mostramos las que no estan eliminadas
                {
                    Items.Add(objNotif, false);
                }
            }
            this.listView.IsRefreshing = false;
            this.listView.IsRefreshing = true;
            if (Refresca)
            {
                //Actualiza notificaciones desde NUBE
                foreach (tbNotificacion WSNotif in await App.WSManager.GetNotificacionesAsync())
                {
                    // A web row is stored only if no stored row has its IDTablaWS; since each row
                    // is saved immediately, a second row with the same IDTablaWS in one batch
                    // finds a count of 1 and is skipped.
                    var filtrado = App.DB.Notificacion.ToList().Where(x => x.IDTablaWS == WSNotif.IDTablaWS).Count();
                    if (filtrado == 0)
                    {
                        descarga = true;
                        App.DB.Notificacion.Add(WSNotif);
                        App.DB.SaveChanges();
                    }
                }
                if (descarga)
                {
                    Items.Clear();
                    foreach (tbNotificacion objNotif in App.DB.Notificacion.ToList().OrderByDescending(x => x.Fecha).ToList())
                    {
                        if (!objNotif.Eliminado)//mostramos las que no estan eliminadas
                        {
                            Items.Add(objNotif, false);
                        }
                    }
                }
            }
            this.listView.IsRefreshing = false;
            //mostramos el número de notificaciones no leidas en el indicador de notificaciones
            var cant = App.DB.Notificacion.ToList().Where(x => !x.Leido).Count();
            DependencyService.Get<IBadge>().SetBadge(cant);
            try
            {
                // An empty list leaves BindingContext as it was.
                if (Items.Count != 0)
                {
                    BindingContext = this;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A refresh here always downloads from the web service.
        /// </summary>
        private void OnRefresh(Object sender, EventArgs e)
        {
            Refresca = true;
            Refrescar();
        }

        /// <summary>
        /// True shows only Modify; false shows Cancel alone when nothing is selected, or Cancel,
        /// Delete and Read at priorities 2, 3 and 4 when at least one row is selected.
        /// </summary>
        public void AgregarToolbarItems(bool Modifica)
        {
            ToolbarItems.Clear();

            if (Modifica)
            {
                ToolbarItems.Add(new ToolbarItem(AppResources.ModifyBotton, "ic_edit_white_24.png", Modificar, ToolbarItemOrder.Primary, 2));
            }
            else
            {
                int cont = 0;
                foreach (SelectableItem item in Items)
                {
                    if (item != null)
                    {
                        notificacion = item.Notificacion;
                        if (notificacion.IsSelected)
                        {
                            cont++;
                        }
                    }
                }
                if (cont == 0)
                {
                    ToolbarItems.Add(new ToolbarItem(AppResources.CancelBotton, "ic_cancelar_white_24.png", Cancelar, ToolbarItemOrder.Primary, 2));
                }
                else
                {
                    ToolbarItems.Add(new ToolbarItem(AppResources.CancelBotton, "ic_cancelar_white_24.png", Cancelar, ToolbarItemOrder.Primary, 2));
                    ToolbarItems.Add(new ToolbarItem(AppResources.DeleteBotton, "ic_delete_white_24.png", Eliminar, ToolbarItemOrder.Primary, 3));
                    ToolbarItems.Add(new ToolbarItem(AppResources.ReadBotton, "ic_drafts_white_24.png", Leido, ToolbarItemOrder.Primary, 4));
                }
            }
        }
    }
}
