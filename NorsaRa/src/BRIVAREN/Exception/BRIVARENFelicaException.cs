using System;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// BRIVARENFelica関連の異常発生時にスローする例外です。
    /// </summary>
    public class BRIVARENFelicaException : System.Exception
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BRIVARENFelicaException() : base()
        {
        }

        /// <summary>
        /// 異常内容を設定したコンストラクタです。
        /// </summary>
        /// <param name="message">異常内容</param>
        public BRIVARENFelicaException(string message) : base(message)
        {
        }

        /// <summary>
        /// 異常内容とInnerExceptionを設定したコンストラクタです。
        /// </summary>
        /// <param name="message">異常内容</param>
        /// <param name="exception">外部例外情報</param>
        public BRIVARENFelicaException(string message, System.Exception exception) : base(message, exception)
        {
        }
    }
}
