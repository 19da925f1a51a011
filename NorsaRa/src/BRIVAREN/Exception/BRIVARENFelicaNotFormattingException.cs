using System;

namespace BRIVAREN.Exception
{
    /// <summary>
    /// PASMOのFelicaチップが初期化されていないことを示す場合にスローする例外
    /// </summary>
    public class BRIVARENFelicaNotFormattingException : System.Exception
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BRIVARENFelicaNotFormattingException() : base()
        {
        }

        /// <summary>
        /// メッセージを指定できるコンストラクタ
        /// </summary>
        /// <param name="message">エラー内容メッセージ</param>
        public BRIVARENFelicaNotFormattingException(string message) : base(message)
        {
        }

        /// <summary>
        /// メッセージと例外を指定できるコンストラクタ
        /// </summary>
        /// <param name="message">エラー内容メッセージ</param>
        /// <param name="exception">外部例外情報</param>
        public BRIVARENFelicaNotFormattingException(string message, System.Exception exception) : base(message, exception)
        {
        }
    }
}
