// Stand-in for Plugin.InputKit (not served by the NuGet feed here): CheckBox and RadioButton as
// Xamarin.Forms views with the members LordeLor uses. A tap toggles (CheckBox) or checks
// (RadioButton) the box and raises Clicked.
using System;
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
    public class CheckBox : ContentView
    {
        public enum CheckType { Check }

        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CheckBox)b).ShowState());

        public event EventHandler Clicked;
        public CheckType Type { get; set; }
        public Color TextColor { get; set; }
        public double TextFontSize { get; set; }
        public string FontFamily { get; set; }
        public Color Color { get => Box.TextColor; set => Box.TextColor = value; }
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        protected Label Box { get; } = new Label();

        public CheckBox()
        {
            ShowState();
            Content = Box;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => { OnTapped(); Clicked?.Invoke(this, EventArgs.Empty); };
            GestureRecognizers.Add(tap);
        }

        protected virtual void OnTapped() => IsChecked = !IsChecked;
        protected virtual void ShowState() => Box.Text = IsChecked ? "☑" : "☐";
    }

    public class RadioButton : CheckBox
    {
        public object Value { get; set; }

        protected override void OnTapped() => IsChecked = true;
        protected override void ShowState() => Box.Text = IsChecked ? "◉" : "○";
    }
}
