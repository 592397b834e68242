// Stand-in for the XF.Material package (not served by NuGet here): Material.Init, which has nothing to
// set up on the stand-in phone, and MaterialChip, a ContentView showing its Text in a Label.
using System;
using Xamarin.Forms;

namespace XF.Material.Forms
{
    public static class Material
    {
        /// <summary>
        /// Only rejects a null app; the real Init also sets up the library's resources and styles
        /// for the app.
        /// </summary>
        public static void Init(Application app)
        {
            if (app == null)
                throw new ArgumentNullException(nameof(app));
        }
    }
}

namespace XF.Material.Forms.UI
{
    public class MaterialChip : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(MaterialChip), null);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MaterialChip), Color.Default);

        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(MaterialChip), null);

        /// <summary>
        /// Binds a centred label to the three properties; the real chip also shows images and a tap
        /// action.
        /// </summary>
        public MaterialChip()
        {
            var label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(Label.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
            Content = label;
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
    }
}
