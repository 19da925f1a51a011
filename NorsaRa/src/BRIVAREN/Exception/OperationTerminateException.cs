/*
 * A marker exception with no message or data, so only its type carries meaning.
 */
using System;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// ユーザーがHomeボタンで中断した時に発生する例外
    /// 特に何もしなくていいので、入れ物としてclassのみ作成しています。
    /// </summary>
    public class OperationTerminateException : System.Exception
    {
        public OperationTerminateException() : base()
        {
        }
    }

}
