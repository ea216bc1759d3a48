using System.Collections.ObjectModel;
using System.ComponentModel;
using static melviNix.Modelos.clsNotificacion;

namespace melviNix.Controles
{
    /// <summary>
    /// A list row that can be selected. Its IsSelected is its notification's IsSelected, so the
    /// two always agree.
    /// </summary>
    public class SelectableItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public SelectableItem(tbNotificacion notificacion, bool isSelected)
        {
            Notificacion = notificacion;
            Notificacion.IsSelected = isSelected;
            Notificacion.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public tbNotificacion Notificacion { get; }

        public bool IsSelected
        {
            get { return Notificacion.IsSelected; }
            set { Notificacion.IsSelected = value; }
        }
    }

    public class SelectableItem<T> : SelectableItem
    {
        public SelectableItem(tbNotificacion notificacion, bool isSelected)
            : base(notificacion, isSelected)
        {
        }
    }

    public class SelectableObservableCollection<T> : ObservableCollection<SelectableItem>
    {
        public void Add(tbNotificacion notificacion, bool isSelected)
        {
            Add(new SelectableItem<tbNotificacion>(notificacion, isSelected));
        }
    }
}
