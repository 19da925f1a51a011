/*
 * Immutable argument and result holders for dialog interactions. They cover a single-button
 * message dialog, a yes/no dialog with optional button colors, and a result holding two flags:
 * whether OK was pressed and IsNotShowFromNext.
 */
using Android.Graphics;

namespace BRIVAREN.ViewModels.Base;

public class MessageDialogInteractionArgs
{
    public string Message { get; private set; }
    public string Title { get; private set; }
    public string OKButtonString { get; private set; }

    /// <summary>
    /// The title defaults to empty and the button label to "OK"; all properties are fixed after
    /// construction.
    /// </summary>
    public MessageDialogInteractionArgs(string message, string title = "", string okButtonString = "OK")
    {
        Message = message;
        Title = title;
        OKButtonString = okButtonString;
    }
}

public class YesNoDialogInteractionArgs
{
    public string Message { get; private set; }
    public string Title { get; private set; }
    public string OKButtonString { get; private set; }
    public Color? OKButtonColor { get; private set; }
    public Color? NegativeButtonColor { get; private set; }

    /// <summary>
    /// Both button colors are nullable and stay null when the caller does not supply them.
    /// </summary>
    public YesNoDialogInteractionArgs(string message, string title = "", string okButtonString = "OK", Color? okButtonColor = null, Color? negativeButtonColor = null)
    {
        Message = message;
        Title = title;
        OKButtonString = okButtonString;
        OKButtonColor = okButtonColor;
        NegativeButtonColor = negativeButtonColor;
    }
}

public class NoticeDialogInteractionResult
{
    public bool IsPressOK { get; private set; }
    public bool IsNotShowFromNext { get; private set; }

    /// <summary>
    /// Both flags are set once here and cannot change afterwards.
    /// </summary>
    public NoticeDialogInteractionResult(bool isPressOK, bool isNotShowFromNext)
    {
        IsPressOK = isPressOK;
        IsNotShowFromNext = isNotShowFromNext;
    }
}
