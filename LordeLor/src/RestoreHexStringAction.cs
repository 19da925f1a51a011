/*
 * Names a saved file and the variable Ref that receives its raw bytes as a hex string.
 */
namespace LordeLor
{
    class RestoreHexStringAction : IMesiaAction
    {
        public RestoreHexStringAction(string name, string @ref)
        {
            Name = name;
            Ref = @ref;
        }

        public string Name { get; }

        public string Ref { get; }
    }
}
