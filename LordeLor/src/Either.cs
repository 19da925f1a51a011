/*
 * Holds one of two values, flagged by IsLeft; Match runs only the function for the side that was
 * set, and the implicit conversions let either value be passed where an Either is expected.
 */
using System;

namespace LordeLor
{
    public class Either<L, R>
    {
        L Left { get; }
        R Right { get; }
        bool IsLeft { get; }

        public Either(L left)
        {
            Left = left;
            IsLeft = true;
        }

        public Either(R right)
        {
            Right = right;
            IsLeft = false;
        }

        public T Match<T>(Func<L, T> leftFunc, Func<R, T> rightFunc)
        {
            return IsLeft ? leftFunc(Left) : rightFunc(Right);
        }

        public static implicit operator Either<L, R>(L left) => new Either<L, R>(left);
        public static implicit operator Either<L, R>(R right) => new Either<L, R>(right);
    }
}
