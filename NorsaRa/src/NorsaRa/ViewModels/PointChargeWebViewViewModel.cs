/*
 * When WebViewSuccess is called, waits for the point charge service to report that the charge has
 * completed and then signals PointChargeResultStream.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using BRIVAREN.ViewModels.Base;
using NorsaRa.Services;
using BRIVAREN.Models;

namespace NorsaRa.ViewModels;

/// <summary>
/// PointChargeWebViewViewModel
/// </summary>
public class PointChargeWebViewViewModel : BRIVARENViewModelBase
{
    #region Service

    private IPointChargeService PointChargeService_ { get; set; }

    #endregion

    #region Event

    /// <summary>
    /// ポイントチャージ成功
    /// </summary>
    public IObservable<Unit> PointChargeResultStream { get; set; } = new Subject<Unit>();

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pointChargeService">ポイントチャージサービス</param>
    public PointChargeWebViewViewModel(IPointChargeService pointChargeService)
    {
        PointChargeService_ = pointChargeService;
    }

    #endregion

    #region Method

    /// <summary>
    ///  ポイントチャージ成功時の処理
    /// </summary>
    public async Task WebViewSuccess()
    {
        // Uses ExecuteBackGroundTask rather than the busy variant used by the other handlers. The
        // stream fires only if PointChargeCompleteWait completes without throwing.
        await ExecuteBackGroundTask(async () =>
        {
            await PointChargeService_.PointChargeCompleteWait();
            this.ExecTransitionStreamOnNext(PointChargeResultStream, Unit.Default);
        });
    }

    #endregion
}
