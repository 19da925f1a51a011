/*
 * Compares two strings by a given comparison kind: equality and inequality compare the text
 * itself, while the four ordering kinds parse both sides as integers first.
 */
using System;

namespace LordeLor
{
    class Comparator
    {
        public static bool Compare(String left, Comparison comparison, String right)
        {
            try
            {
                switch (comparison)
                {
                    case Comparison.Eq:
                        return left == right;
                    case Comparison.Ne:
                        return left != right;
                    // The order is numeric, not textual: "10" Gt "9" is true here, though "10"
                    // sorts before "9" as text.
                    case Comparison.Gt:
                        return int.Parse(left) > int.Parse(right);
                    case Comparison.Ge:
                        return int.Parse(left) >= int.Parse(right);
                    case Comparison.Lt:
                        return int.Parse(left) < int.Parse(right);
                    case Comparison.Le:
                        return int.Parse(left) <= int.Parse(right);
                    default:
                        return false;
                }
            }
            catch (Exception)
            {
                // Any parse failure, such as "abc", a value beyond int range or a null side,
                // becomes this runtime error.
                throw new MesiaRuntimeError(_5_RuntimeError._5_4_StringToInt);
            }
        }
    }
}
