/*
 * Describes a dialog: its kind, its title, an optional message element rendered with variables,
 * and the action list its button callback runs.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace LordeLor
{
    class DialogAction : IMesiaAction
    {
        public DialogAction(DialogType type, string title, XElement? messageElement, IEnumerable<IMesiaAction> actions)
        {
            Type = type;
            Title = title;
            MessageElement = messageElement;
            Actions = actions;
        }

        public DialogType Type { get; }

        public string Title { get; }

        public XElement? MessageElement { get; }

        public IEnumerable<IMesiaAction> Actions { get; }
    }
}
