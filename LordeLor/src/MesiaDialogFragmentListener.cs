/*
 * Public contract with one settable, nullable, parameterless action property.
 */
namespace LordeLor
{
    public interface MesiaDialogFragmentListener
    {
        System.Action? MesiaDialogPositiveButtonClickAction { get; set; }
    }
}
