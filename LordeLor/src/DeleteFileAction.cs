/*
 * Names one file to delete under the actor's IDm.
 */
namespace LordeLor
{
    class DeleteFileAction : IMesiaAction
    {
        public DeleteFileAction(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
