/*
 * Image that raises its own ImageClicked event when tapped once, by wiring a single-tap gesture
 * recognizer to a forwarding handler.
 */
using System;
using Xamarin.Forms;

namespace melviNix.Controles
{
    public class CustomImage : Image
    {
        public event EventHandler ImageClicked;
        public CustomImage()
        {
            var tap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            tap.Tapped += ImageOn_Clicked;
            this.GestureRecognizers.Add(tap);
        }
        public virtual void ImageOn_Clicked(object sender, EventArgs e)
        {
            // With no subscribers a tap does nothing; otherwise the gesture's sender and args pass
            // through unchanged.
            ImageClicked?.Invoke(sender, e);
        }
    }
}
