/*
 * Takes no parameters; the actor erases storage for its IDm and then quits.
 */
namespace LordeLor
{
    class EraseAction : IMesiaAction
    {
        public EraseAction() { }
    }
}
