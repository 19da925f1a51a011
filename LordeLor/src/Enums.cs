/*
 * Declares the fixed value sets shared across the library, among them alignment, font, form input,
 * dialog, save, session and URL kinds and the element names in MesiaElementName. Only the aliases
 * carry explicit numbers, so every other member's value is its position counted from zero, and
 * inserting or reordering members renumbers the ones after them. Display, LayoutState and
 * RenderTextFieldType have no access modifier and are internal.
 */
namespace LordeLor
{
    public enum BlockAlign
    {
        Left,
        Center,
        Right,
        FillEqually,
    }

    public enum ButtonBorderStyle
    {
        None,
        RoundedRect,
    }

    public enum Comparison
    {
        Eq,
        Ne,
        Gt,
        Ge,
        Lt,
        Le,
        /// <summary>
        /// Equal is an alias rather than a seventh comparison; it holds Eq's value 0, so a switch
        /// can't have separate cases for both.
        /// </summary>
        Equal = Eq,
    }

    public enum ContentsProcessingResult
    {
        Processed,
        Unprocessed,
    }

    public enum DialogType
    {
        Info,
        Warn,
        Error,
        YesNo,
        YesNoCancel,
        /// <summary>
        /// Ok shares Info's value 0, so at run time a dialog asked for as Ok can't be told apart
        /// from Info.
        /// </summary>
        Ok = Info,
    }

    enum Display
    {
        Inline,
        Block,
        Anchor,
    }

    public enum FontFace
    {
        System,
        Monospace,
        Propotional,
    }

    public enum FontSize
    {
        Large,
        Medium,
        Small,
        Tiny,
    }

    public enum FontStyle
    {
        Plain,
        Bold,
        Italic,
        BoldItalic,
    }

    /// <summary>
    /// The first eleven members line up by value with InputType (InputText and Text are both 0,
    /// InputYearMonth and YearMonth both 10), and the four Select members follow from 11 in
    /// SelectType's order.
    /// </summary>
    public enum FormItemType
    {
        InputText,
        InputPassword,
        InputCheckBox,
        InputRadio,
        InputSubmit,
        InputReset,
        InputHidden,
        InputDate,
        InputTime,
        InputDateTime,
        InputYearMonth,
        SelectSingle,
        SelectMultiple,
        SelectCheckBox,
        SelectRadio,
    }

    public enum FormMethod
    {
        Get,
        Post,
    }

    public enum FormatAlign
    {
        /// <summary>
        /// Unlike BlockAlign, Right comes first here, so Right is 0 and Left is 1, and the two
        /// alignment types don't convert into each other by value.
        /// </summary>
        Right,
        Left,
    }

    public enum FormatType
    {
        Date,
        Number,
    }

    public enum GetConfigurationType
    {
        IsBalanceAllowedForCommute,
        IsLowBalanceGateNotificationEnabled,
    }

    public enum GetPunchingStateType
    {
        Local,
        Green,
        Bullet,
    }

    public enum InputStyle
    {
        KanaKanji_1,
        KanaKanji_2,
        ASCII,
        Number,
        Default,
        /// <summary>
        /// NumericSingle is an alias for Number and holds 3.
        /// </summary>
        NumericSingle = Number,
    }

    public enum InputType
    {
        Text,
        Password,
        Checkbox,
        Radio,
        Submit,
        Reset,
        Hidden,
        Date,
        Time,
        DateTime,
        YearMonth,
    }

    enum LayoutState
    {
        NotLayouted,
        Layouting,
        Completed,
    }

    /// <summary>
    /// Adding a name at the end keeps existing values, while inserting one shifts every later
    /// member.
    /// </summary>
    public enum MesiaElementName
    {
        Html,
        Head,
        Title,
        Body,
        Script,
        Operation,
        Div,
        H1,
        H2,
        H3,
        H4,
        H5,
        H6,
        P,
        Br,
        Pre,
        Format,
        Center,
        Font,
        Img,
        Variable,
        Output,
        Switch,
        Case,
        Input,
        Select,
        Option,
        Form,
        A,
        Anchor,
        Button,
        Key,
        Label,
        Action,
        Load,
        Submit,
        Setvalue,
        RemoveVar,
        Save,
        Restore,
        Quit,
        WithParam,
        Call,
        LaunchBrowser,
        Dialog,
        Message,
        StartSession,
        InvalidateSession,
        Concat,
        Add,
        Subtract,
        GetVersion,
        If,
        Then,
        Else,
        Try,
        Catch,
        DeleteFile,
        Commit,
        Erase,
        GetIDm,
        AnchorGroup,
        Card,
        Accordion,
        GetBalance,
        GetPunchingState,
        GetCID,
        GetConfiguration,
        GetNegaState,
        PayButton,
        Summary,
        Request,
    }

    enum RenderTextFieldType
    {
        Text,
        Password,
    }

    public enum SaveType
    {
        All,
        Includes,
        Excludes,
        TcffStatus,
    }

    public enum SelectType
    {
        Single,
        Multiple,
        Checkbox,
        Radio,
    }

    public enum StartSessionType
    {
        Query,
        J2EE,
        /// <summary>
        /// URL aliases Query at 0, so ToString on that value may give either name.
        /// </summary>
        URL = Query,
    }

    public enum SubmitMethod
    {
        Get,
        Post,
    }

    public enum URLType
    {
        Ref,
        HTTP,
        HTTPS,
        Local,
        PathRelative,
        PathAbsolute,
    }
}
