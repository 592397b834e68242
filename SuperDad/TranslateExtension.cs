using System;
using SuperDad.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad
{
    /// <summary>
    /// XAML markup for an AppResource text in the culture the app has set, e.g.
    /// {controls:Translate Text=DueDate}. An unknown key shows the key itself.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return string.Empty;

            return AppResource.ResourceManager.GetString(Text, AppResource.Culture) ?? Text;
        }
    }
}
