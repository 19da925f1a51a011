/*
 * Holds one screen's data in static properties so MesiaActivity.OnCreate can pick it up after
 * AndroidMesiaClient starts it. Set overwrites all five values together, and there is a single
 * slot, so the last call wins. The private constructor leaves the type usable only through its
 * static members.
 */
using System.Xml.Linq;

namespace LordeLor
{
    public class TemporalyMesiaPageData
    {
        private TemporalyMesiaPageData() { }

        public static void Set(MesiaClient client, XDocument document, ContentsContext context, ActionMap actionMap, IActor actor)
        {
            Client = client;
            Document = document;
            Context = context;
            ActionMap = actionMap;
            Actor = actor;
        }

        #region Properties

        public static MesiaClient Client { get; private set; }
        public static XDocument Document { get; private set; }
        public static ContentsContext Context { get; private set; }
        public static ActionMap ActionMap { get; private set; }
        public static IActor Actor { get; private set; }
    }
    #endregion
}
