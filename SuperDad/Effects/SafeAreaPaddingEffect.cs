/*
 * Forms-side handle that routes to the platform effect registered under this id.
 */
using Xamarin.Forms;

namespace SuperDad.Effects
{
    public class SafeAreaPaddingEffect : RoutingEffect
    {
        public SafeAreaPaddingEffect() : base("SuperDad.SafeAreaPaddingEffect")
        {
        }
    }
}
