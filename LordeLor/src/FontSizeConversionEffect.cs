/*
 * Xamarin.Forms routing effect that resolves to the platform effect registered as
 * "LordeLor.FontSizeConversionEffect".
 */
using Xamarin.Forms;

namespace LordeLor
{
    public class FontSizeConversionEffect : RoutingEffect
    {
        public FontSizeConversionEffect()
            : base("LordeLor.FontSizeConversionEffect")
        {
        }
    }
}
