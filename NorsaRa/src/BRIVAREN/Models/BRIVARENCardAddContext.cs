using Android.Content;
using Android.Content.PM;
using Android.OS;
using Java.Lang;
using Realms;
using System;
using System.Security.Cryptography.X509Certificates;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using String = System.String;
namespace BRIVAREN.Models
{
    /// <summary>
    /// PASMOカード登録コンテキスト
    /// </summary>
    public class BRIVARENCardAddContext
    {
        /// <summary>
        /// Key for carrying this context as an Intent extra; the sender and the reader must use the
        /// same string. AddMode starts as Normal, the enum's zero value, unless it is set.
        /// </summary>
        public static string Intent_EXTRA_NAME = "BRIVARENCardAddContext";
        /// <summary>
        /// 登録モード
        /// </summary>
        public enum eAddMode
        {
            /// <summary>
            /// 標準
            /// </summary>
            Normal,
            /// <summary>
            /// 鉄道モード
            /// </summary>
            Railway,
            /// <summary>
            /// バスモード
            /// </summary>
            Bus
        }
        /// <summary>
        /// 登録モード
        /// </summary>
        public eAddMode AddMode { get; set; }

    }
}
