/*
 * Maps each MesiaElementName value to the element name as written in Mesia markup, so code can
 * find or compare XML elements by enum value. The names keep the markup's exact case and
 * punctuation, such as camelCase and hyphens. A value without a case here throws instead of
 * returning a default.
 */
namespace LordeLor
{
	public static class MesiaElementNameExtensions
	{
		/// <summary>
		/// The result is used as an XML local name, which is case-sensitive: the method returns
		/// removeVar, not removevar. Example: MesiaElementName.WithParam gives "with-param".
		/// </summary>
		public static string ToNameString(this MesiaElementName element)
		{
			switch (element)
			{
				case MesiaElementName.Html: return "html";
				case MesiaElementName.Head: return "head";
				case MesiaElementName.Title: return "title";
				case MesiaElementName.Body: return "body";
				case MesiaElementName.Script: return "script";
				case MesiaElementName.Operation: return "operation";
				case MesiaElementName.Div: return "div";
				case MesiaElementName.H1: return "h1";
				case MesiaElementName.H2: return "h2";
				case MesiaElementName.H3: return "h3";
				case MesiaElementName.H4: return "h4";
				case MesiaElementName.H5: return "h5";
				case MesiaElementName.H6: return "h6";
				case MesiaElementName.P: return "p";
				case MesiaElementName.Br: return "br";
				case MesiaElementName.Pre: return "pre";
				case MesiaElementName.Format: return "format";
				case MesiaElementName.Center: return "center";
				case MesiaElementName.Font: return "font";
				case MesiaElementName.Img: return "img";
				case MesiaElementName.Variable: return "variable";
				case MesiaElementName.Output: return "output";
				case MesiaElementName.Switch: return "switch";
				case MesiaElementName.Case: return "case";
				case MesiaElementName.Input: return "input";
				case MesiaElementName.Select: return "select";
				case MesiaElementName.Option: return "option";
				case MesiaElementName.Form: return "form";
				case MesiaElementName.A: return "a";
				// A and Anchor are separate enum values, each with its own element name.
				case MesiaElementName.Anchor: return "anchor";
				case MesiaElementName.Button: return "button";
				case MesiaElementName.Key: return "key";
				case MesiaElementName.Label: return "label";
				case MesiaElementName.Action: return "action";
				case MesiaElementName.Load: return "load";
				case MesiaElementName.Submit: return "submit";
				case MesiaElementName.Setvalue: return "setvalue";
				case MesiaElementName.RemoveVar: return "removeVar";
				case MesiaElementName.Save: return "save";
				case MesiaElementName.Restore: return "restore";
				case MesiaElementName.Quit: return "quit";
				// Hyphenated names, here and for anchor-group, must match the markup exactly or
				// element lookups find nothing.
				case MesiaElementName.WithParam: return "with-param";
				case MesiaElementName.Call: return "call";
				case MesiaElementName.LaunchBrowser: return "launchBrowser";
				case MesiaElementName.Dialog: return "dialog";
				case MesiaElementName.Message: return "message";
				case MesiaElementName.StartSession: return "startSession";
				case MesiaElementName.InvalidateSession: return "invalidateSession";
				case MesiaElementName.Concat: return "concat";
				case MesiaElementName.Add: return "add";
				case MesiaElementName.Subtract: return "subtract";
				case MesiaElementName.GetVersion: return "getVersion";
				case MesiaElementName.If: return "if";
				case MesiaElementName.Then: return "then";
				case MesiaElementName.Else: return "else";
				// try and catch are Mesia element names and have nothing to do with C# exception
				// handling.
				case MesiaElementName.Try: return "try";
				case MesiaElementName.Catch: return "catch";
                case MesiaElementName.DeleteFile: return "deleteFile";
                case MesiaElementName.Commit: return "commit";
                case MesiaElementName.Erase: return "erase";
                case MesiaElementName.GetIDm: return "getIDm";
                case MesiaElementName.AnchorGroup: return "anchor-group";
                case MesiaElementName.Card: return "card";
                case MesiaElementName.Accordion: return "accordion";
                case MesiaElementName.GetBalance: return "getBalance";
                case MesiaElementName.GetPunchingState: return "getPunchingState";
                case MesiaElementName.GetCID: return "getCID";
                case MesiaElementName.GetConfiguration: return "getConfiguration";
                case MesiaElementName.GetNegaState: return "getNegaState";
                case MesiaElementName.PayButton: return "payButton";
                case MesiaElementName.Summary: return "summary";
                case MesiaElementName.Request: return "request";
			}

			// Reached for any enum value without a case above, including an integer cast to the
			// enum. Adding a member to MesiaElementName therefore needs a matching case here.
			throw new System.NotImplementedException($"MesiaElement.Name({element}) not implemented.");
		}
	}
}
