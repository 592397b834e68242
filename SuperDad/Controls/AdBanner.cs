/*
 * A bare Forms view that marks an ad slot and carries only a requested size from the enum below.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using static Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application;

namespace SuperDad.Controls
{
    public class AdBanner : View
    {
        public Sizes Size { get; set; }

        public enum Sizes
        {
            Standardbanner,
            LargeBanner,
            MediumRectangle,
            FullBanner,
            Leaderboard,
            SmartBannerPortrait,
        }

        public AdBanner()
        {
            // Fills the otherwise empty view with the accent color so its area shows on screen.
            this.BackgroundColor = Color.Accent;
        }
    }
}
