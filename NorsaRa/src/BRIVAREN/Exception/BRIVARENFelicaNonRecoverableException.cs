using System;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// PASMOの運行情報取得処理開始前の異常発生時にスローする例外です。
    /// </summary>
    public class BRIVARENFelicaNonRecoverableException : System.Exception
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BRIVARENFelicaNonRecoverableException() : base()
        {
        }

        /// <summary>
        /// 異常内容を設定したコンストラクタです。
        /// </summary>
        /// <param name="message">異常内容</param>
        public BRIVARENFelicaNonRecoverableException(string message) : base(message)
        {
        }

        /// <summary>
        /// 異常内容とInnerExceptionを設定したコンストラクタです。
        /// </summary>
        /// <param name="message">異常内容</param>
        /// <param name="exception">外部例外情報</param>
        public BRIVARENFelicaNonRecoverableException(string message, System.Exception exception) : base(message, exception)
        {
        }
    }
}
