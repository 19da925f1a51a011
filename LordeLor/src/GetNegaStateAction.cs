/*
 * Immutable action that carries only the name given to its constructor and performs no work
 * itself.
 */
namespace LordeLor
{
    /// <summary>
    /// ネガ状態を取得する
    /// 
    /// negastateタグに相当する
    /// </summary>
    class GetNegaStateAction : IMesiaAction
    {
        public GetNegaStateAction(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
