/*
 * Interprets lists of parsed content actions against the current ContentsContext. The public
 * ActAsync walks a list in order, dispatches each action by its runtime type to one Act method,
 * and stops at the first result that IsFinish. The handlers share Context.VariableSet, which they
 * both read and write. They load new content through MesiaClient, keep file data in one FileSystem
 * keyed by IDm, and reach the UI through MesiaClientCallback, posting UI work with
 * Device.BeginInvokeOnMainThread. The if, try, try-catch and dialog actions recurse into the
 * public ActAsync with their child lists, so each nested list gets its own MesiaException handler.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using LanneTia.Session;
using Xamarin.Forms;

namespace LordeLor
{
    class Actor : IActor
    {
        /// <summary>
        /// One FileSystem per Actor. Every save, restore, delete, commit and erase goes through it
        /// with IDm as the key.
        /// </summary>
        FileSystem FileSystem { get; } = new FileSystem();

        /// <summary>
        /// idm may be null; then every file action and GetIDm does nothing and returns Next.
        /// </summary>
        public Actor(
            IMesiaClient mesiaClient,
            IMesiaClientCallback mesiaClientCallback,
            ContentsContext context,
            string? idm)
        {
            MesiaClient = mesiaClient;
            MesiaClientCallback = mesiaClientCallback;
            Context = context;
            IDm = idm;
        }

        IMesiaClient MesiaClient { get; }

        IMesiaClientCallback MesiaClientCallback { get; }

        ContentsContext Context { get; }

        string? IDm { get; }

        /// <summary>
        /// Set by the owner after construction. While it is null, a submit sends only its
        /// with-params and no form field values.
        /// </summary>
        public IFormController? FormController { get; set; }

        /// <summary>
        /// Runs a list with the client's default error handler. The if branches, try lists and
        /// dialog callbacks all use this overload.
        /// </summary>
        public async Task<ActionResult> ActAsync(System.Collections.Generic.IEnumerable<IMesiaAction> actions)
        {
            return await ActAsync(actions, MesiaClient.ErrorHandler);
        }

        /// <summary>
        /// Runs the actions strictly in order and returns the first Finish result unchanged, so a
        /// load, submit, quit or erase stops the rest of this list and of every enclosing list. It
        /// returns Next only when every action ran, which includes an empty list. A MesiaException
        /// from any action goes to errorHandler and becomes Finish. Other exception types are not
        /// caught here and reach the caller.
        /// </summary>
        public async Task<ActionResult> ActAsync(System.Collections.Generic.IEnumerable<IMesiaAction> actions, Action<MesiaException> errorHandler)
        {
            try
            {
                foreach (var action in actions)
                {
                    var result = await ActAsync(action);
                    if (result.IsFinish) return result;
                }
                return ActionResult.Next;
            }
            catch (MesiaException e)
            {
                errorHandler(e);
                return ActionResult.Finish;
            }
        }

        /// <summary>
        /// Each case awaits exactly one handler. An action type with no case is skipped and yields
        /// Next, so the list continues.
        /// </summary>
        async Task<ActionResult> ActAsync(IMesiaAction action)
        {
            switch (action)
            {
                case LoadAction a: return await ActLoad(a);
                case SubmitAction a: return await ActSubmit(a);
                case SetvalueAction a: return await ActSetvalue(a);
                case RemoveVarAction a: return await ActRemoveVar(a);
                case SaveAction a: return await ActSave(a);
                case RestoreAction a: return await ActRestore(a);
                case RestoreHexStringAction a: return await ActRestoreHexString(a);
                case QuitAction a: return await ActQuit(a);
                case CallAction a: return await ActCall(a);
                case LaunchBrowserAction a: return await ActLaunchBrowser(a);
                case DialogAction a: return await ActDialog(a);
                case StartSessionAction a: return await ActStartSession(a);
                case InvalidateSessionAction a: return await ActInvalidateSession(a);
                case ConcatAction a: return await ActConcat(a);
                case AddAction a: return await ActAdd(a);
                case SubtractAction a: return await ActSubtract(a);
                case GetVersionAction a: return await ActGetVersion(a);
                case IfAction a: return await ActIf(a);
                case TryAction a: return await ActTry(a);
                case TryCatchAction a: return await ActTryCatch(a);
                case DeleteFileAction a: return await ActDeleteFile(a);
                case CommitAction a: return await ActCommit(a);
                case EraseAction a: return await ActErase(a);
                case GetIDmAction a: return await ActGetIDm(a);
                case GetBalanceAction a: return await ActGetBalance(a);
                case GetPunchingStateAction a: return await ActGetPunchingState(a);
                case GetCIDAction a: return await ActGetCID(a);
                case GetConfigurationAction a: return await ActGetConfiguration(a);
                case GetNegaStateAction a: return await ActGetNegaState(a);
                default: return await Task.FromResult(ActionResult.Next);
            }
        }

        /// <summary>
        /// Recursive loads return Next, so the list keeps running after the load, and non-recursive
        /// loads return Finish. Example: Href "x/MsWait.xml" with Recursive true is skipped
        /// entirely, while the same Href with Recursive false is loaded and ends the list.
        /// </summary>
        async Task<ActionResult> ActLoad(LoadAction action)
        {
            if (action.Recursive && action.Href.EndsWith("MsWait.xml")) return ActionResult.Next;
            // Resolve receives the variable set, so the final URL can depend on current variable
            // values.
            var uri = Context.URLResolver.Resolve(action.Href, Context.VariableSet);
            await MesiaClient.LoadContentsOfURIAsync(uri, HttpMethod.Get, null, action.Inherit);
            return await Task.FromResult(action.Recursive ? ActionResult.Next : ActionResult.Finish);
        }

        /// <summary>
        /// Always returns Finish. Parameters are ordered with-params first, then the form's own
        /// fields from FormController, and duplicate names are not merged. Example: with-param a=1
        /// and form field b=2 give [(a,1),(b,2)].
        /// </summary>
        async Task<ActionResult> ActSubmit(SubmitAction action)
        {
            var uri = Context.URLResolver.Resolve(action.Action, Context.VariableSet);
            var method = action.Method.ToHttpMethod();
            var formParameters = FormController?.ParametersByFormElement(action.FormElement);
            // Each WithParam value is evaluated against the variable set at the moment of the
            // submit.
            var parametersList = action.WithParams.Select(x => (x.Name, x.Value(Context.VariableSet))).ToList();
            if (formParameters != null)
            {
                parametersList.AddRange(formParameters.Select(x => (x.Name, x.Value)));
            }
            // With Inherit, the form fields are also copied into the variable set before the load.
            // formParameters is null here when no FormController is set.
            if (action.Inherit)
            {
                Context.VariableSet.SetFormParameters(formParameters);
            }

            await MesiaClient.LoadContentsOfURIAsync(uri, method, parametersList, action.Inherit);
            return await Task.FromResult(ActionResult.Finish);
        }

        async Task<ActionResult> ActSetvalue(SetvalueAction action)
        {
            Context.VariableSet.Set(action.Name, action.Value);
            return await Task.FromResult(ActionResult.Next);
        }

        async Task<ActionResult> ActRemoveVar(RemoveVarAction action)
        {
            Context.VariableSet.Remove(action.Name);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Serializes all variables, only the named ones, or all but the named ones, and writes the
        /// result to FileName under IDm. Only the WithParam names are used and their values are
        /// ignored. An unrecognized SaveType writes nothing and returns Next.
        /// </summary>
        async Task<ActionResult> ActSave(SaveAction action)
        {
            if (IDm == null)
            {
                return await Task.FromResult(ActionResult.Next);
            }

            byte[] data;
            switch (action.Type)
            {
                case SaveType.All: data = Context.VariableSet.SerializeAll(); break;
                case SaveType.Includes:
                    var names = action.WithParams.Select(x => x.Name);
                    data = Context.VariableSet.SerializeIncludes(names);
                    break;
                case SaveType.Excludes:
                    var e = action.WithParams.Select(x => x.Name);
                    data = Context.VariableSet.SerializeExcludes(e);
                    break;
                default: return await Task.FromResult(ActionResult.Next);
            }
            FileSystem.Save(data, action.FileName, IDm);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Reads the named file under IDm, deserializes it and merges it into the current variable
        /// set with Concat instead of replacing the set.
        /// </summary>
        async Task<ActionResult> ActRestore(RestoreAction action)
        {
            if (IDm == null)
            {
                return await Task.FromResult(ActionResult.Next);
            }

            var data = FileSystem.Restore(action.Name, IDm);
            var restoredVariableSet = VariableSet.Deserialize(data);
            Context.VariableSet.Concat(restoredVariableSet);

            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Stores the file's raw bytes as a hex string in the variable named by Ref, without
        /// deserializing them.
        /// </summary>
        async Task<ActionResult> ActRestoreHexString(RestoreHexStringAction action)
        {
            if (IDm == null)
            {
                return await Task.FromResult(ActionResult.Next);
            }

            var data = FileSystem.Restore(action.Name, IDm);
            var hexString = data.ToHexString();
            Context.VariableSet.Set(action.Ref, hexString);

            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Quit is posted to the main thread and not awaited, and returning Finish stops the
        /// remaining actions at once.
        /// </summary>
        async Task<ActionResult> ActQuit(QuitAction action)
        {
            Device.BeginInvokeOnMainThread(() => MesiaClientCallback.Quit());
            return await Task.FromResult(ActionResult.Finish);
        }

        /// <summary>
        /// Builds a tel: URI from Number and hands it to the platform. The list continues.
        /// </summary>
        async Task<ActionResult> ActCall(CallAction action)
        {
            var uri = new Uri("tel:" + action.Number);
            Device.OpenUri(uri);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Href is used as given as an absolute URI, with no URL resolution or variable lookup,
        /// unlike ActLoad.
        /// </summary>
        async Task<ActionResult> ActLaunchBrowser(LaunchBrowserAction action)
        {
            var uri = new Uri(action.Href);
            Device.OpenUri(uri);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Shows a dialog and returns Next at once without waiting for the user, so later actions
        /// in the list run before any button is pressed. The message is computed now, from the
        /// variables as they are at this moment. Every dialog type gets the same callback, which
        /// runs action.Actions as a new list with the default error handler. A DialogType with no
        /// case shows nothing.
        /// </summary>
        async Task<ActionResult> ActDialog(DialogAction action)
        {
            var message = action.MessageElement?.NormalizedInnerTextIncludesTextClassElement(Context.VariableSet) ?? "";
            Device.BeginInvokeOnMainThread(() =>
            {
                switch (action.Type)
                {
                    case DialogType.Info:
                    case DialogType.Warn:
                    case DialogType.Error:
                        // Info, warning and error share one single-button dialog labeled OK.
                        MesiaClientCallback.PresentInfoDialog(action.Title, message, "OK", async () => await ActAsync(action.Actions));
                        break;
                    case DialogType.YesNo:
                        // The button labels are fixed strings here and are not taken from the
                        // action.
                        MesiaClientCallback.PresentYesNoDialog(action.Title, message, "はい", "いいえ", async () => await ActAsync(action.Actions));
                        break;
                    case DialogType.YesNoCancel:
                        MesiaClientCallback.PresentYesNoCancelDialog(action.Title, message, "はい", "いいえ", "キャンセル", async () => await ActAsync(action.Actions));
                        break;
                }
            }
            );
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Registers a session built from the action's fields with the client's SessionManager.
        /// InvalidateSession takes the same UrlPrefix.
        /// </summary>
        async Task<ActionResult> ActStartSession(StartSessionAction action)
        {
            var session = new Session(action.UrlPrefix, action.Type.ToSessionType(), action.Name, action.Identifier);
            MesiaClient.SessionManager.StartSession(session);
            return await Task.FromResult(ActionResult.Next);
        }

        async Task<ActionResult> ActInvalidateSession(InvalidateSessionAction action)
        {
            MesiaClient.SessionManager.InvalidateSession(action.UrlPrefix);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Each operand may be a variable reference or a literal, and the result is plain string
        /// concatenation stored under Result. Example: "ab" and "12" give "ab12".
        /// </summary>
        async Task<ActionResult> ActConcat(ConcatAction action)
        {
            var str1 = action.RefOrVal1.GetValue(Context.VariableSet);
            var str2 = action.RefOrVal2.GetValue(Context.VariableSet);
            Context.VariableSet.Set(action.Result, str1 + str2);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Parses both operands as int and stores the decimal sum under Result. Any parse failure
        /// becomes a MesiaRuntimeError with the string-to-int code, whether the string is
        /// non-numeric, empty, null or out of range. Example: "7" and "-2" store "5".
        /// </summary>
        async Task<ActionResult> ActAdd(AddAction action)
        {
            var str1 = action.RefOrVal1.GetValue(Context.VariableSet);
            var str2 = action.RefOrVal2.GetValue(Context.VariableSet);
            try
            {
                var int1 = int.Parse(str1);
                var int2 = int.Parse(str2);
                Context.VariableSet.Set(action.Result, (int1 + int2).ToString());
                return await Task.FromResult(ActionResult.Next);
            }
            catch (Exception)
            {
                throw new MesiaRuntimeError(_5_RuntimeError._5_4_StringToInt);
            }
        }

        /// <summary>
        /// Uses the same parsing and error rule as ActAdd and computes operand 1 minus operand 2.
        /// Example: "3" and "10" store "-7".
        /// </summary>
        async Task<ActionResult> ActSubtract(SubtractAction action)
        {
            var str1 = action.RefOrVal1.GetValue(Context.VariableSet);
            var str2 = action.RefOrVal2.GetValue(Context.VariableSet);
            try
            {
                var int1 = int.Parse(str1);
                var int2 = int.Parse(str2);
                Context.VariableSet.Set(action.Result, (int1 - int2).ToString());
                return await Task.FromResult(ActionResult.Next);
            }
            catch (Exception)
            {
                throw new MesiaRuntimeError(_5_RuntimeError._5_4_StringToInt);
            }
        }

        async Task<ActionResult> ActGetVersion(GetVersionAction action)
        {
            Context.VariableSet.Set(action.Var, MesiaClient.AppVersion);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// The left side is always a variable name, and the right side is a reference or a literal.
        /// The chosen branch runs as its own list through the public ActAsync. A Finish inside the
        /// branch therefore ends the enclosing list too, while a MesiaException inside it is
        /// handled there by the default handler.
        /// </summary>
        async Task<ActionResult> ActIf(IfAction action)
        {
            var value1 = Context.VariableSet.Get(action.Ref1);
            var value2 = action.RefOrVal2.GetValue(Context.VariableSet);
            var comparisonResult = Comparator.Compare(value1, action.Comparison, value2);
            if (comparisonResult) return await ActAsync(action.ThenActions);
            return await ActAsync(action.ElseActions);
        }

        /// <summary>
        /// Runs the child list with the default error handler. A MesiaException inside it is
        /// reported and becomes Finish instead of reaching the enclosing list.
        /// </summary>
        async Task<ActionResult> ActTry(TryAction action)
        {
            return await ActAsync(action.TryActions);
        }

        /// <summary>
        /// On a MesiaException, the error code and message are written to the named variables
        /// before the catch actions start. The handler is an Action, so ActAsync does not wait for
        /// the catch actions, and the result is Finish as soon as the handler returns, possibly
        /// before the catch actions complete.
        /// </summary>
        async Task<ActionResult> ActTryCatch(TryCatchAction action)
        {
            return await ActAsync(action.TryActions, async exception =>
            {
                Context.VariableSet.Set(action.ErrorCodeRef, exception.ErrorCode);
                Context.VariableSet.Set(action.ErrorMessageRef, exception.ErrorMessage);
                await ActAsync(action.CatchActions);
            });
        }

        /// <summary>
        /// Deletes the named file under IDm, and does nothing without IDm.
        /// </summary>
        async Task<ActionResult> ActDeleteFile(DeleteFileAction action)
        {
            if (IDm == null)
            {
                return await Task.FromResult(ActionResult.Next);
            }
            FileSystem.DeleteFile(action.Name, IDm);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Calls FileSystem.Commit for IDm, and does nothing without IDm.
        /// </summary>
        async Task<ActionResult> ActCommit(CommitAction action)
        {
            if (IDm == null)
            {
                return await Task.FromResult(ActionResult.Next);
            }
            FileSystem.Commit(IDm);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Erase and then Quit run together on the main thread and are not awaited. Returning
        /// Finish stops the list.
        /// </summary>
        async Task<ActionResult> ActErase(EraseAction action)
        {
            if (IDm == null)
            {
                return await Task.FromResult(ActionResult.Next);
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                FileSystem.Erase(IDm);
                MesiaClientCallback.Quit();
            });
            return await Task.FromResult(ActionResult.Finish);
        }

        async Task<ActionResult> ActGetIDm(GetIDmAction action)
        {
            // Without IDm the variable is left as it was, not cleared.
            if (IDm == null) return ActionResult.Next;
            Context.VariableSet.Set(action.Name, IDm);
            return await Task.FromResult(ActionResult.Next);
        }

        async Task<ActionResult> ActGetBalance(GetBalanceAction action)
        {
            // The balance is stored via its ToString form.
            var balance = MesiaClientCallback.GetBalance();
            Context.VariableSet.Set(action.Name, balance.ToString());
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// A null state leaves the variable unchanged. true stores "1" and false stores "0".
        /// </summary>
        async Task<ActionResult> ActGetPunchingState(GetPunchingStateAction action)
        {
            var state = MesiaClientCallback.GetPunchingState(action.Type);
            if (state.HasValue) Context.VariableSet.Set(action.Name, state.Value ? "1" : "0");
            return await Task.FromResult(ActionResult.Next);
        }

        async Task<ActionResult> ActGetCID(GetCIDAction action)
        {
            var cid = MesiaClientCallback.GetCID();
            // A null CID leaves the variable unchanged.
            if (cid == null) return ActionResult.Next;
            Context.VariableSet.Set(action.Name, cid);
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Unlike the punching state, an unknown value is stored as "", so the variable is always
        /// set. A GetConfigurationType with no case also yields "".
        /// </summary>
        async Task<ActionResult> ActGetConfiguration(GetConfigurationAction action)
        {
            bool? configuration = null;
            switch (action.Type)
            {
                case GetConfigurationType.IsBalanceAllowedForCommute:
                    configuration = MesiaClientCallback.IsBalanceAllowedForCommute();
                    break;
                case GetConfigurationType.IsLowBalanceGateNotificationEnabled:
                    configuration = MesiaClientCallback.IsLowBalanceGateNotificationEnabled();
                    break;
            }
            if (configuration.HasValue) Context.VariableSet.Set(action.Name, configuration.Value ? "1" : "0");
            else Context.VariableSet.Set(action.Name, "");
            return await Task.FromResult(ActionResult.Next);
        }

        /// <summary>
        /// Uses the same encoding as ActGetConfiguration: "1", "0", or "" when IsBlackListed
        /// returns null.
        /// </summary>
        async Task<ActionResult> ActGetNegaState(GetNegaStateAction action)
        {
            var isBlackListed = MesiaClientCallback.IsBlackListed();
            if (isBlackListed.HasValue) Context.VariableSet.Set(action.Name, isBlackListed.Value ? "1" : "0");
            else Context.VariableSet.Set(action.Name, "");
            return await Task.FromResult(ActionResult.Next);
        }
    }
}
