/*
 * Turns parsed markup into runnable action objects. BuildElement dispatches on each element's
 * Mesia name to a per-kind builder. That builder reads attributes, applies defaults, and returns
 * either one action or an empty sequence when a required attribute is missing. Grouping elements,
 * and the bodies of dialog, if, try and catch, recurse through BuildInnerOfElement, so nested
 * markup becomes an ordered list or a nested action tree. Children that a parent reads itself,
 * such as with-param, message, then, else and catch, produce nothing when walked directly, so they
 * add no actions of their own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class ActionBuilder
    {
        /// <summary>
        /// The whole document, used by BuildSubmit to look up a form by name anywhere in it, not
        /// just among the submit's ancestors.
        /// </summary>
        private XDocument Document { get; }
        private URLResolver URLResolver { get; }
        public ActionBuilder(XDocument document, URLResolver urlResolver)
        {
            Document = document;
            URLResolver = urlResolver;
        }

        /// <summary>
        /// Returned whenever an element yields no action, so every builder hands back a zero-length
        /// sequence rather than null.
        /// </summary>
        private IEnumerable<IMesiaAction> EmptyActions => Enumerable.Empty<IMesiaAction>();

        /// <summary>
        /// ToArray materializes the result, so callers get a fixed list that is not rebuilt each
        /// time it is enumerated.
        /// </summary>
        public IEnumerable<IMesiaAction> Build(XElement element)
        {
            return BuildElement(element).ToArray();
        }

        /// <summary>
        /// Builds every child element in document order and concatenates their actions; children
        /// that yield nothing just drop out. ToArray forces the lazy SelectMany now, so nested
        /// builders run once, while the markup is being read.
        /// </summary>
        public IEnumerable<IMesiaAction> BuildInnerOfElement(XElement element)
        {
            return element.Elements().SelectMany(e => Build(e)).ToArray();
        }

        private IEnumerable<IMesiaAction> BuildElement(XElement element)
        {
            switch(element.GetMesiaElementName())
            {
                // アクション要素
                case MesiaElementName.Script:
                case MesiaElementName.Operation:
                // Grouping elements add no action of their own; their children are flattened into
                // the parent's list. Example: a script holding a load and then a quit yields
                // [LoadAction, QuitAction].
                case MesiaElementName.Action: return BuildInnerOfElement(element);
                case MesiaElementName.Load: return BuildLoad(element);
                case MesiaElementName.Submit: return BuildSubmit(element);
                case MesiaElementName.Setvalue: return BuildSetvalue(element);
                case MesiaElementName.RemoveVar: return BuildRemoveVar(element);
                case MesiaElementName.Save: return BuildSave(element);
                case MesiaElementName.Restore: return BuildRestore(element);
                case MesiaElementName.Quit: return BuildQuit(element);
                case MesiaElementName.Call: return BuildCall(element);
                case MesiaElementName.LaunchBrowser: return BuildLaunchBrowser(element);
                case MesiaElementName.Dialog: return BuildDialog(element);
                case MesiaElementName.StartSession: return BuildStartSession(element);
                case MesiaElementName.InvalidateSession: return BuildInvalidateSession(element);
                case MesiaElementName.Concat: return BuildConcat(element);
                case MesiaElementName.Add: return BuildAdd(element);
                case MesiaElementName.Subtract: return BuildSubtract(element);
                case MesiaElementName.GetVersion: return BuildGetVersion(element);
                case MesiaElementName.If: return BuildIf(element);
                case MesiaElementName.Try: return BuildTry(element);
                case MesiaElementName.DeleteFile: return BuildDeleteFile(element);

                // 拡張アクション
                case MesiaElementName.Commit: return BuildCommit(element);
                case MesiaElementName.Erase: return BuildErase(element);
                case MesiaElementName.GetIDm: return BuildGetIDm(element);
                case MesiaElementName.GetBalance: return BuildGetBalance(element);
                case MesiaElementName.GetPunchingState: return BuildGetPunchingState(element);
                case MesiaElementName.GetCID: return BuildGetCID(element);
                case MesiaElementName.GetConfiguration: return BuildGetConfiguration(element);
                case MesiaElementName.GetNegaState: return BuildGetNegaState(element);
                
                // とばすやつ
                case MesiaElementName.WithParam:
                case MesiaElementName.Message:
                case MesiaElementName.Then:
                case MesiaElementName.Else:
                case MesiaElementName.Catch:

                // These return nothing without recursing, so any action markup nested inside them
                // is not built either.
                case MesiaElementName.AnchorGroup:
                case MesiaElementName.Card:
                case MesiaElementName.Accordion:
                    return EmptyActions;
            }
            // Element names with no case, such as Title, land here, so unsupported markup is
            // ignored instead of raising an error.
            return EmptyActions;
        }

        private IEnumerable<IMesiaAction> BuildLoad(XElement element)
        {
            // href is required. inherit is false when AttributeAsBool gives no value.
            var href = element.AttributeAsString("href");
            if(href == null) return EmptyActions;
            var inherit = element.AttributeAsBool("inherit") ?? false;
            // Recursive loading is on only when the attribute's value is exactly "recursive"; any
            // other value, or none, turns it off.
            var recursive = element.AttributeAsString("recursive") == "recursive";
            var action = new LoadAction(href, inherit, recursive);

            return new IMesiaAction[] { action };
        }
        private IEnumerable<IMesiaAction> BuildSubmit(XElement element)
        {
            var formName = element.AttributeAsString("form");
            // A named form is searched for in the whole document first. With no name or no match,
            // the nearest enclosing form is used, and form stays null when neither exists.
            var form = (formName == null) ? null : Document.FindFormElement(formName);
            if (form == null)
            {
                form = element.Ancestor(MesiaElementName.Form);
            }
            // Each setting prefers the submit's own attribute, then the form's, then a default.
            // Example: a submit with no action attribute, inside a form with action "a" and a
            // method, gets src "a" and the form's method converted to a submit method. With no
            // form and no action attribute, nothing is built.
            var src = element.AttributeAsString("action") ?? form?.AttributeAsString("action");
            if(src == null) return EmptyActions;
            var method = element.AttributeAsSubmitMethod("method") ?? form?.AttributeAsFormMethod("method")?.ToSubmitMethod() ?? SubmitMethod.Get;
            var inherit = element.AttributeAsBool("inherit") ?? form?.AttributeAsBool("inherit") ?? false;
            var withParams = GatherWithParams(element);
            var action = new SubmitAction(
                form,
                method,
                src,
                withParams,
                inherit
            );

            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildSetvalue(XElement element)
        {
            // Neither attribute is required here; a missing name or value reaches SetvalueAction
            // as null.
            var name = element.AttributeAsString("name");
            var value = element.AttributeAsString("value");
            var action = new SetvalueAction(name, value);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildRemoveVar(XElement element)
        {
            var name = element.AttributeAsString("name");
            var action = new RemoveVarAction(name);

            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildSave(XElement element)
        {
            var name = element.AttributeAsString("name");
            // When the type attribute gives no value, TcffStatus is used; name is not checked.
            var type = element.AttributeAsSaveType("type") ?? SaveType.TcffStatus;
            var withParams = GatherWithParams(element);
            var action = new SaveAction(name, type, withParams);

            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildRestore(XElement element)
        {
            var name = element.AttributeAsString("name");
            // Only name is required. Whether ref is present alone decides between the hex-string
            // restore and the plain restore.
            var hexRef = element.AttributeAsString("ref");
            if(name == null) return EmptyActions;
            IMesiaAction action;
            if (hexRef != null){
                action = new RestoreHexStringAction(name, hexRef); 
            } else {
                action = new RestoreAction(name); 
            }
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildQuit(XElement element)
        {
            // Takes no attributes and yields exactly one action.
            var action = new QuitAction();
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildCall(XElement element)
        {
            var number = element.AttributeAsString("number");
            // number is required.
            if(number == null) return EmptyActions;
            var action = new CallAction(number);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildLaunchBrowser(XElement element)
        {
            // href is required.
            var href = element.AttributeAsString("href");
            if(href == null) return EmptyActions;
            var action = new LaunchBrowserAction(href);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildDialog(XElement element)
        {
            // type defaults to Ok and title to an empty string. Only the first Title child and the
            // first Message child are read.
            var type = element.AttributeAsDialogType("type") ?? DialogType.Ok;
            var title = element.Element(MesiaElementName.Title)?.NormalizedInnerText() ?? "";
            var messageElement = element.Element(MesiaElementName.Message);
            // The dialog's inner actions are built from all of its children. The title and message
            // children add nothing, because the switch has no case for Title and skips Message.
            var innerActions = BuildInnerOfElement(element);
            var action = new DialogAction(type, title, messageElement, innerActions);

            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildStartSession(XElement element)
        {
            var url = element.AttributeAsString("url");
            var type = element.AttributeAsStartSessionType("type") ?? StartSessionType.URL;
            var name = element.AttributeAsString("name");
            // A J2EE session gets the name jsessionid when none is given; for other types a
            // missing name stays null. url and identifier are both required, and a missing one
            // drops the action.
            if(name == null && type == StartSessionType.J2EE) name = "jsessionid";
            var identifier = element.AttributeAsString("identifier"); 
            if(url == null) return EmptyActions;
            if(identifier == null) return EmptyActions;
            var action = new StartSessionAction(url, type, name, identifier);
            return new IMesiaAction[] { action };
        }

        
        private IEnumerable<IMesiaAction> BuildInvalidateSession(XElement element)
        {
            var url = element.AttributeAsString("url");
            // url is required.
            if(url == null) return EmptyActions;
            var action = new InvalidateSessionAction(url);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildConcat(XElement element)
        {
            // RefOrVal.From combines each operand's refN and valN attributes into one operand. A
            // null from it, or a missing result name, drops the action.
            var ref1 = RefOrVal.From(element.AttributeAsString("ref1"), element.AttributeAsString("val1"));
            var ref2 = RefOrVal.From(element.AttributeAsString("ref2"), element.AttributeAsString("val2"));
            var result = element.AttributeAsString("result");
            
            if(ref1 == null) return EmptyActions;
            if(ref2 == null) return EmptyActions;
            if(result == null) return EmptyActions;

            var action = new ConcatAction(ref1, ref2, result);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildAdd(XElement element)
        {
            // Same operand and result rules as BuildConcat.
            var ref1 = RefOrVal.From(element.AttributeAsString("ref1"), element.AttributeAsString("val1"));
            var ref2 = RefOrVal.From(element.AttributeAsString("ref2"), element.AttributeAsString("val2"));
            var result = element.AttributeAsString("result");
            
            if(ref1 == null) return EmptyActions;
            if(ref2 == null) return EmptyActions;
            if(result == null) return EmptyActions;

            var action = new AddAction(ref1, ref2, result);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildSubtract(XElement element)
        {
            // Same operand and result rules as BuildConcat.
            var ref1 = RefOrVal.From(element.AttributeAsString("ref1"), element.AttributeAsString("val1"));
            var ref2 = RefOrVal.From(element.AttributeAsString("ref2"), element.AttributeAsString("val2"));
            var result = element.AttributeAsString("result");
            
            if(ref1 == null) return EmptyActions;
            if(ref2 == null) return EmptyActions;
            if(result == null) return EmptyActions;

            var action = new SubtractAction(ref1, ref2, result);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildGetVersion(XElement element)
        {
            var var = element.AttributeAsString("var");
            // var names where the version is stored and is required.
            if(var == null) return EmptyActions;
            var action = new GetVersionAction(var);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildIf(XElement element)
        {
            // The left side is taken only from a ref attribute. The right side may come from ref2
            // or from a literal, whose attribute is named val, not val2.
            var ref1 = element.AttributeAsString("ref1");
            var op2 = RefOrVal.From(element.AttributeAsString("ref2"), element.AttributeAsString("val"));

            // Without a comparison attribute value, the two sides are compared for equality.
            var comparison = element.AttributeAsComparison("comparison") ?? Comparison.Equal;
            var thenElement = element.Element(MesiaElementName.Then);
            var elseElement = element.Element(MesiaElementName.Else);

            if(ref1 == null) return EmptyActions;
            if(op2 == null) return EmptyActions;

            // A missing then or else branch becomes an empty action list. Only the first child of
            // each kind is used.
            var thenActions = thenElement == null ? EmptyActions : BuildInnerOfElement(thenElement);
            var elseActions = elseElement == null ? EmptyActions : BuildInnerOfElement(elseElement); 

            var action = new IfAction(ref1, op2, comparison, thenActions, elseActions);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildTry(XElement element)
        {
            // The body is built from all children. The catch child contributes nothing to it
            // because the switch skips Catch.
            var innerActions = BuildInnerOfElement(element);
            var catchElement = element.Element(MesiaElementName.Catch);
            // A catch is honoured only if it exists and carries both err-code and err-msg.
            // Otherwise a plain TryAction is built, and the catch's children are never built.
            if(catchElement == null) return new IMesiaAction[] { new TryAction(innerActions) };
            var errCode = catchElement.AttributeAsString("err-code");
            if(errCode == null) return new IMesiaAction[] { new TryAction(innerActions) };
            var errMsg = catchElement.AttributeAsString("err-msg");
            if(errMsg == null) return new IMesiaAction[] { new TryAction(innerActions) };
            var catchActions = BuildInnerOfElement(catchElement);

            var action = new TryCatchAction(innerActions, catchActions, errCode, errMsg);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildDeleteFile(XElement element)
        {
            var name = element.AttributeAsString("name");
            // name is required.
            if(name == null) return EmptyActions;
            var action = new DeleteFileAction(name);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildCommit(XElement element)
        {
            // Takes no attributes and yields exactly one action.
            var action = new CommitAction();
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildErase(XElement element)
        {
            var action = new EraseAction();
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildGetIDm(XElement element)
        {
            // name is required.
            var name = element.AttributeAsString("name");
            if(name == null) return EmptyActions;
            var action = new GetIDmAction(name);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildGetBalance(XElement element)
        {
            var name = element.AttributeAsString("name");
            if(name == null) return EmptyActions;
            var action = new GetBalanceAction(name);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildGetPunchingState(XElement element)
        {
            var name = element.AttributeAsString("name");
            // Unlike dialog or save, type has no default, so a missing name or type drops the
            // action.
            var type = element.AttributeAsGetPunchingStateType("type");
            if(name == null) return EmptyActions;
            if(!type.HasValue) return EmptyActions;
            var action = new GetPunchingStateAction(name, type.Value);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildGetCID(XElement element)
        {
            var name = element.AttributeAsString("name");
            if(name == null) return EmptyActions;
            var action = new GetCIDAction(name);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildGetConfiguration(XElement element)
        {
            var name = element.AttributeAsString("name");
            // As with punching state, both name and type are required.
            var type = element.AttributeAsGetConfigurationType("type");
            if(name == null) return EmptyActions;
            if(!type.HasValue) return EmptyActions;
            var action = new GetConfigurationAction(name, type.Value);
            return new IMesiaAction[] { action };
        }

        private IEnumerable<IMesiaAction> BuildGetNegaState(XElement element)
        {
            var name = element.AttributeAsString("name");
            if(name == null) return EmptyActions;
            var action = new GetNegaStateAction(name);
            return new IMesiaAction[] { action };
        }

        /// <summary>
        /// Reads only direct with-param children. An entry without a name becomes null and is left
        /// to WhereNotNull; ref is optional and may be null. The Select is never materialized, so
        /// the sequence is evaluated against the element again each time it is enumerated.
        /// </summary>
        private static IEnumerable<WithParam> GatherWithParams(XElement element)
        {
            return element.Elements(MesiaElementName.WithParam).Select(e =>
            {
                var name = e.AttributeAsString("name");
                if (name == null) return null;
                var refName = e.AttributeAsString("ref");
                return new WithParam(name, refName);
            }).WhereNotNull();
        }
    }
}
