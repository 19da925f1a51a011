/*
 * Immutable pair of Name and Ref read from an action's withParam. Value resolves the pair through
 * a VariableSet.
 */
namespace LordeLor
{
    /// <summary>
    /// action要素のwithParamで指定された情報
    /// </summary>
    class WithParam
    {
        /// 変数に格納された態様の場合は変数名
        public string Name { get; }

        /// <summary>
        /// 変数に格納された態様の場合の参照名
        /// </summary>
        /// <remarks>
        /// Nameで指定した名前がreferenceなのか、それともリテラルなのか区別するために使う
        /// </remarks>
        public string Ref { get; }

        public WithParam(string name, string @ref)
        {
            Name = name;
            Ref = @ref;
        }

        public string Value(VariableSet variableSet)
        {
            // Ref takes priority: with Name "a" and Ref "b" the lookup is Get("b"), and with Ref
            // null it is Get("a"). Either way the string is used as a variable name.
            string substribute = Ref ?? Name;
            return variableSet.Get(substribute);
        }
    }
}
