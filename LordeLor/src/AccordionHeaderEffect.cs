/*
 * Xamarin.Forms routing effect: attaching it makes Xamarin.Forms look up the platform effect
 * registered under the ID "LordeLor.AccordionHeaderEffect".
 */
using Xamarin.Forms;

namespace LordeLor
{
    public class AccordionHeaderEffect : RoutingEffect
    {
        public AccordionHeaderEffect()
            : base("LordeLor.AccordionHeaderEffect")
        {
        }
    }
}
