/*
 * Turns launch text of the form TYPE=...&PARAM=... into a LaunchParameter that holds the two
 * values.
 */
using BRIVAREN.Helper.Text;
using System;
using System.Collections.Generic;

namespace BRIVAREN.Util
{
    /// <summary>
    /// 画面起動パラメタを論理化したものです。
    /// </summary>
    public class LaunchParameter
    {
        public string Type { get; } = "";
        public string Param { get; } = "";

        public LaunchParameter(string type, string param)
        {
            Type = type;
            Param = param;
        }

        /// <summary>
        /// 指定されたテキストから画面起動データをパースして <paramref name="parameter"/> を得ます。
        /// パースに失敗した時は false を返します。
        /// テキストが空の時（パラメタ指定なしの起動）パースは成功し、 <see cref="LaunchParameter.Type"/> は空文字列になります。
        /// <para>
        /// 起動データの形式： TYPE=タイプ&amp;PARAM=パラメタ
        /// </para>
        /// </summary>
        public static bool TryParse(string text, out LaunchParameter parameter)
        {
            // Stays null on failure, so callers must check the return value before using it.
            parameter = null;

            string type = "";
            string param = "";

            // Null or empty text skips parsing and yields a parameter whose two values are both
            // empty.
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Any exception from the query-string parser becomes a false result
                        // through the catch below.
                        Dictionary<string, string> paramList = TextUtil.ParseQueryString(text);
                        if (paramList.TryGetValue("TYPE", out string tmp1))
                        {
                            // A missing key or a null value leaves the empty-string default, so
                            // TryParse never produces a null Type or Param.
                            type = tmp1 ?? "";
                        }
                        if (paramList.TryGetValue("PARAM", out string tmp2))
                        {
                            param = tmp2 ?? "";
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            parameter = new LaunchParameter(type, param);
            return true;
        }
    }
}
