/*
 * Two values, numbered by declaration order: New is 0 and SectionChange is 1.
 */
namespace BRIVAREN.ViewModels
{
    /// <summary>
    /// 定期券-定期券種別選択画面の遷移種別
    /// </summary>
    public enum TransitionSeasonPassMenuSelectTypeStream_TransitionType
    {
        New,
        SectionChange
    }
}
