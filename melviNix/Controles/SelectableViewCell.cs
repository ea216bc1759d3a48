using Xamarin.Forms;

namespace melviNix.Controles
{
    /// <summary>
    /// A row that shows its DataView, bound to the row's notification, and its CheckView beside
    /// it while the row is selected.
    /// </summary>
    public class SelectableViewCell : ViewCell
    {
        private readonly Grid grid = new Grid { ColumnSpacing = 0 };
        private View dataView;
        private View checkView;

        public SelectableViewCell()
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            View = grid;
        }

        public View DataView
        {
            get { return dataView; }
            set
            {
                if (dataView != null)
                    grid.Children.Remove(dataView);
                dataView = value;
                dataView.SetBinding(BindableObject.BindingContextProperty, "Notificacion");
                grid.Children.Add(dataView, 1, 0);
            }
        }

        public View CheckView
        {
            get { return checkView; }
            set
            {
                if (checkView != null)
                    grid.Children.Remove(checkView);
                checkView = value;
                checkView.SetBinding(VisualElement.IsVisibleProperty, "IsSelected");
                grid.Children.Add(checkView, 0, 0);
            }
        }
    }
}
