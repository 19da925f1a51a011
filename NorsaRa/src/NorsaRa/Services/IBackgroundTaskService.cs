using System;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// バックグラウンドタスクサービス
    /// </summary>
    public interface IBackgroundTaskService
    {
        /// <summary>
        /// イベント
        /// </summary>
        IObservable<BackgroundTaskServiceEventArgs> Event { get; }

        /// <summary>
        /// イベント上げ
        /// </summary>
        /// <param name="eventArgs">イベント情報</param>
        void PostEvent(BackgroundTaskServiceEventArgs eventArgs);

        /// <summary>
        /// Off指定中は進捗履歴から表示作成・表示再開
        /// </summary>
        void ResumeProgress();

        /// <summary>
        /// バックグラウンドタスク開始
        /// </summary>
        /// <param name="action">処理</param>
        /// <param name="showProgress">プログレスを表示するかどうか</param>
        /// <returns>タスク</returns>
        Task ExecuteBackGroundTask(Func<Task> action, bool showProgress = true);

        /// <summary>
        /// 指定有りor処理中か
        /// </summary>
        bool IsProcessing { get; }
    }
}
