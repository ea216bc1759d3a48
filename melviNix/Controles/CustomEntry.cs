/*
 * Empty subclass of the Forms Entry control that adds no behavior.
 */
using Xamarin.Forms;

namespace melviNix.Controles
{
    public class CustomEntry : Entry
    {
        public CustomEntry()
        {
            
        }
    }
}
