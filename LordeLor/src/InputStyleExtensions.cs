/*
 * Maps an InputStyle to Android input types. Both KanaKanji styles, and any value not listed, give
 * plain text. ASCII adds the email-address variation, and Number gives the numeric class.
 */
using Android.Text;

namespace LordeLor
{
    static class InputStyleExtensions
    {
        public static InputTypes ToInputTypes(this InputStyle instance)
        {
            switch (instance)
            {
                case InputStyle.KanaKanji_1:
                case InputStyle.KanaKanji_2:
                    return InputTypes.ClassText;
                case InputStyle.ASCII:
                    return InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
                case InputStyle.Number:
                    return InputTypes.ClassNumber;
            }
            return InputTypes.ClassText;
        }
    }
}
