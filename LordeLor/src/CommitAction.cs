/*
 * Takes no parameters; the actor commits the file system for its IDm.
 */
namespace LordeLor
{
    class CommitAction : IMesiaAction
    {
        public CommitAction() { }
    }
}
