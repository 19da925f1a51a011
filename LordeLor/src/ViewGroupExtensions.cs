/*
 * Copies a ViewGroup's children, in index order, into a new list. Children added to or removed
 * from the group later do not change the returned list.
 */
using Android.Views;

namespace LordeLor
{
    public static class ViewGroupExtensions
    {
        public static IList<View> Children(this ViewGroup instance)
        {
            var list = new List<View>();
            for (int i = 0; i < instance.ChildCount; i++)
            {
                var child = instance.GetChildAt(i);
                list.Add(child);
            }
            return list;
        }
    }
}
