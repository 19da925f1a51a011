/*
 * Holds either a variable name (left side of the Either) or a literal (right side). GetValue then
 * resolves it against a VariableSet at read time. The private constructor means instances come
 * only from From.
 */
using LanneTia.Utilities;

namespace LordeLor
{
    /// <summary>
    /// 変数セットがrefまたは引数固定値として指定されたら引数固定値を
    /// refとして指定されたら変数セットから取得しようとする便利クラス
    /// </summary>
    public class RefOrVal
    {
        Either<string, string> Raw { get; set; }

        RefOrVal() { }

        public static RefOrVal From(string @ref, string val)
        {
            // When both are given, the literal wins: From("x", "5") yields a value of "5" without
            // ever consulting variable x. When neither is given, the result is null.
            if (val != null)
                return Val(val);
            else if (@ref != null)
                return Ref(@ref);
            else
                return null;
        }

        static RefOrVal Ref(string @ref) => new RefOrVal { Raw = new Either<string, string>(left: @ref) };
        static RefOrVal Val(string val) => new RefOrVal { Raw = new Either<string, string>(right: val) };


        public string GetValue(VariableSet variableSet)
        {
            // Match runs exactly one handler; the left side looks the name up in the variable set
            // and the right side returns the literal unchanged.
            string value = null;
            Raw.Match(
                @ref => value = variableSet.Get(@ref),
                val => value = val
            );
            return value;
        }
    }
}
