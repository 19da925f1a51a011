/*
 * Names the variable that receives the CID when one is available.
 */
namespace LordeLor {
    class GetCIDAction : IMesiaAction {
        public GetCIDAction(string name) {
            Name = name;
        }

        public string Name { get; }
    }
}
