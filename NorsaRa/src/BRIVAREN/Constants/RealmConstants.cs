using System;

namespace BRIVAREN.Constants
{
    /// <summary>
    /// Realmに関連する定数
    /// </summary>
    public class RealmConstants
    {
        /// <summary>
        /// スキーマバージョン(アプリ本体のバージョンとこれは同じではない)
        /// ※ 必ず Int64 でなければならないのでLongにしている
        /// NOTE: REALMSの機能で、カラムの削除はできない。
        /// </summary>
        public const long SchemaVersion = 23;
    }
}
