/*
 * Adds a bindable IMesiaImageSource to a button, with a null default and two-way binding, so an
 * image source can be set or bound like any other button property on it.
 */
using Xamarin.Forms;

namespace LordeLor
{
    public class MesiaButton : Button
    {
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create("ImageSource", typeof(IMesiaImageSource), typeof(MesiaButton), null, BindingMode.TwoWay, null, (bindable, oldValue, newValue) => ((MesiaButton)bindable).ImageSource = (IMesiaImageSource)newValue, null, null, null);

        public IMesiaImageSource ImageSource
        {
            get => (IMesiaImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }
    }
}
