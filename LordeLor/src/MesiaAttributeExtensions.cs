/*
 * Extension methods that read one attribute of an XML element and convert it to a color or to a
 * nullable enum value. Each enum reader looks up the attribute by name, returns null when the
 * attribute is absent, maps each accepted literal to one enum member through a switch, and returns
 * null for any other text. String switches compare exactly and case-sensitively, so "Left" or "
 * left" is not recognised, and callers cannot tell an unknown value from a missing attribute.
 */
using System;

using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal static class MesiaAttributeExtensions
    {
        /// <summary>
        /// Reads the text through AttributeAsString and hands any non-null text to
        /// MesiaColor.ColorFromColorString, returning that parse result as it is.
        /// </summary>
        public static Color? AttributeAsColor(this XElement element, XName name)
        {
            var colorString = element.AttributeAsString(name);
            if (colorString == null)
                return null;

            return MesiaColor.ColorFromColorString(colorString);
        }

        /// <summary>
        /// Maps the four block alignments; fill-equally is the only hyphenated value. An empty
        /// attribute value yields null, the same as a missing attribute.
        /// </summary>
        public static BlockAlign? AttributeAsBlockAlign(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "left": return BlockAlign.Left;
                case "center": return BlockAlign.Center;
                case "right": return BlockAlign.Right;
                case "fill-equally": return BlockAlign.FillEqually;
            }
            return null;
        }

        /// <summary>
        /// Only date and number are recognised; a null result passed to DefaultPadding and
        /// DefaultAlign gives a space and Left alignment.
        /// </summary>
        public static FormatType? AttributeAsFormatType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "date": return FormatType.Date;
                case "number": return FormatType.Number;
            }
            return null;
        }

        /// <summary>
        /// Accepts right and left only; unlike the block alignment reader, there is no center value
        /// here.
        /// </summary>
        public static FormatAlign? AttributeAsFormatAlign(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "right": return FormatAlign.Right;
                case "left": return FormatAlign.Left;
            }
            return null;
        }

        /// <summary>
        /// Three font faces are accepted; any other text, including an empty value, returns null.
        /// </summary>
        public static FontFace? AttributeAsFontFace(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "system": return FontFace.System;
                case "monospace": return FontFace.Monospace;
                case "propotional": return FontFace.Propotional;
            }
            return null;
        }

        /// <summary>
        /// bold-italic maps to the combined BoldItalic member, so bold and italic cannot be given
        /// as two separate words.
        /// </summary>
        public static FontStyle? AttributeAsFontStyle(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "plain": return FontStyle.Plain;
                case "bold": return FontStyle.Bold;
                case "italic": return FontStyle.Italic;
                case "bold-italic": return FontStyle.BoldItalic;
            }
            return null;
        }

        /// <summary>
        /// Four named sizes from large down to tiny; numeric sizes are not accepted.
        /// </summary>
        public static FontSize? AttributeAsFontSize(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "large": return FontSize.Large;
                case "medium": return FontSize.Medium;
                case "small": return FontSize.Small;
                case "tiny": return FontSize.Tiny;
            }
            return null;
        }

        /// <summary>
        /// Eleven literals are accepted; checkbox and radio here are input types, separate from the
        /// checkbox and radio values of the select type reader.
        /// </summary>
        public static InputType? AttributeAsInputType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "text": return InputType.Text;
                case "password": return InputType.Password;
                case "checkbox": return InputType.Checkbox;
                case "radio": return InputType.Radio;
                case "submit": return InputType.Submit;
                case "reset": return InputType.Reset;
                case "hidden": return InputType.Hidden;
                case "date": return InputType.Date;
                case "time": return InputType.Time;
                case "datetime": return InputType.DateTime;
                case "yearmonth": return InputType.YearMonth;
            }
            return null;
        }

        /// <summary>
        /// The values are digit strings matched as text, so 01 or a value with spaces returns null
        /// rather than being parsed as a number.
        /// </summary>
        public static InputStyle? AttributeAsInputStyle(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "1": return InputStyle.KanaKanji_1;
                case "2": return InputStyle.KanaKanji_2;
                case "3": return InputStyle.ASCII;
                case "4": return InputStyle.Number;
            }
            return null;
        }

        /// <summary>
        /// Four literals are accepted: single, multiple, checkbox and radio.
        /// </summary>
        public static SelectType? AttributeAsSelectType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "single": return SelectType.Single;
                case "multiple": return SelectType.Multiple;
                case "checkbox": return SelectType.Checkbox;
                case "radio": return SelectType.Radio;
            }
            return null;
        }


        /// <summary>
        /// Border style literals are camel case, so roundedRect must keep its capital R to match.
        /// </summary>
        public static ButtonBorderStyle? AttributeAsButtonBorderStyle(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "none": return ButtonBorderStyle.None;
                case "roundedRect": return ButtonBorderStyle.RoundedRect;
            }
            return null;
        }

        /// <summary>
        /// Six two-letter comparison codes are accepted; symbolic forms such as == return null.
        /// </summary>
        public static Comparison? AttributeAsComparison(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "eq": return Comparison.Eq;
                case "ne": return Comparison.Ne;
                case "gt": return Comparison.Gt;
                case "ge": return Comparison.Ge;
                case "lt": return Comparison.Lt;
                case "le": return Comparison.Le;
            }
            return null;
        }

        /// <summary>
        /// Reads the same get and post literals as AttributeAsSubmitMethod but into FormMethod;
        /// FormMethodExtensions converts between the two enums.
        /// </summary>
        public static FormMethod? AttributeAsFormMethod(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "get": return FormMethod.Get;
                case "post": return FormMethod.Post;
            }
            return null;
        }

        /// <summary>
        /// Same literals as the form method reader; the enum that results depends only on which
        /// reader the caller picks.
        /// </summary>
        public static SubmitMethod? AttributeAsSubmitMethod(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "get": return SubmitMethod.Get;
                case "post": return SubmitMethod.Post;
            }
            return null;
        }

        /// <summary>
        /// Three save types are accepted; includes and excludes are plural forms.
        /// </summary>
        public static SaveType? AttributeAsSaveType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "all": return SaveType.All;
                case "includes": return SaveType.Includes;
                case "excludes": return SaveType.Excludes;
            }
            return null;
        }

        /// <summary>
        /// query and j2ee are matched in lower case; ToSessionType turns the result into a session
        /// type.
        /// </summary>
        public static StartSessionType? AttributeAsStartSessionType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "query": return StartSessionType.Query;
                case "j2ee": return StartSessionType.J2EE;
            }
            return null;
        }

        /// <summary>
        /// Three punching state literals are accepted: local, green and bullet.
        /// </summary>
        public static GetPunchingStateType? AttributeAsGetPunchingStateType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "local": return GetPunchingStateType.Local;
                case "green": return GetPunchingStateType.Green;
                case "bullet": return GetPunchingStateType.Bullet;
            }
            return null;
        }

        /// <summary>
        /// These literals are camel-case keys and must match exactly, including the leading
        /// lower-case is.
        /// </summary>
        public static GetConfigurationType? AttributeAsGetConfigurationType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "isBalanceAllowedForCommute": return GetConfigurationType.IsBalanceAllowedForCommute;
                case "isLowBalanceGateNotificationEnabled": return GetConfigurationType.IsLowBalanceGateNotificationEnabled;
            }
            return null;
        }

        /// <summary>
        /// Dialog types cover three message levels and two question forms, whose literals are
        /// hyphenated.
        /// </summary>
        public static DialogType? AttributeAsDialogType(this XElement element, XName name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return null;

            switch (attribute.Value)
            {
                case "info": return DialogType.Info;
                case "warn": return DialogType.Warn;
                case "error": return DialogType.Error;
                case "yes-no": return DialogType.YesNo;
                case "yes-no-cancel": return DialogType.YesNoCancel;
            }
            return null;
        }
    }
}
