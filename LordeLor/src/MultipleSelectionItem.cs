/*
 * Holds one choice's title and selected flag; instances compare by reference.
 */
namespace LordeLor
{
    public class MultipleSelectionItem
    {
        public string Title { get; set; }
        public bool IsSelected { get; set; }

        public MultipleSelectionItem(string title, bool isSelected)
        {
            Title = title;
            IsSelected = isSelected;
        }
    }
}
