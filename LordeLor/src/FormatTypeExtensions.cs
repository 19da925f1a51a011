/*
 * Supplies default padding text and alignment for a nullable format type, treating null like an
 * unlisted type.
 */
namespace LordeLor
{
    internal static class FormatTypeExtensions
    {
        public static string DefaultPadding(this FormatType? type)
        {
            if (!type.HasValue)
                return " ";
            switch (type.Value)
            {
                // Date is the only type padded with zero; Number and any other value fall back to
                // a space.
                case FormatType.Date: return "0";
                case FormatType.Number: return " ";
                default: return " ";
            }
        }

        public static FormatAlign DefaultAlign(this FormatType? type)
        {
            if (!type.HasValue)
                return FormatAlign.Left;
            switch (type.Value)
            {
                case FormatType.Date:
                case FormatType.Number: return FormatAlign.Right;
            }
            return FormatAlign.Left;
        }
    }
}
