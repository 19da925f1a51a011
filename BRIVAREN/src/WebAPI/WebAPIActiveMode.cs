namespace BRIVAREN.WebAPI
{
    /// <summary>
    /// Tells whether a call is a normal run or a recovery re-run; values 0 and 1 are fixed.
    /// </summary>
    public enum WebAPIActiveMode
    {
        /// <summary>通常実行</summary>
        normal = 0,

        /// <summary>復旧実行</summary>
        restoration = 1,

        /// <summary>The header's mode when the screen gives none: 通常実行</summary>
        NONE = normal,

    }
}
