/*
 * Lets the user pick one of six transport card operators for point charging and routes either to
 * the terms agreement screen or straight to the charge web view. Each operator handler gathers
 * three values for its operator: the current terms version, the locally saved agreement version
 * and the corporate code. It records the operator in PointChargeContext and passes the values to
 * one common routine inside a busy background task. The routine checks the flow limit and compares
 * the two versions. It then either forwards the context to the agreement screen, or runs the
 * recovery check, fetches a token and forwards the context to the web view.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using BRIVAREN.Models;
using BRIVAREN.Interfaces;
using BRIVAREN.Repositorys;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [PASMOポイントサービス] 連携カード選択画面
/// </summary>
public class PointChargeServiceProviderSelectViewModel : BRIVARENViewModelBase
{
    #region Service

    private IAPIParams ApiParams_;
    /// <summary>
    /// Created here instead of injected; it supplies the saved agreement version for each operator.
    /// </summary>
    private PreferencesService PrefService_;
    private IWebAPI_Repository WebAPI_Repository_;
    private IRecoveryService RecoveryService_;
    private IPointChargeService PointChargeService_;

    #endregion

    #region Command

    // ServiceProvider Button
    public ReactiveCommand<Unit, Task> OdakyuButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Task> TobuButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Task> KeikyuButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Task> SeibuButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Task> MetroButtonClickCommand { get; private set; }
    public ReactiveCommand<Unit, Task> KeioButtonClickCommand { get; private set; }

    #endregion

    #region Event

    /// <summary>
    /// Receives the context when the saved agreement version differs from the current terms
    /// version. The agreement screen's agree button then saves the version and continues the same
    /// charge steps.
    /// </summary>
    public IObservable<PointChargeContext> TransitionPointChargeSecurityAgreementStream { get; set; } = new Subject<PointChargeContext>();

    /// <summary>
    /// Receives the context, already holding the token, when the versions match and the recovery
    /// check passes.
    /// </summary>
    public IObservable<PointChargeContext> TransitionPointChargeWebViewStream { get; set; } = new Subject<PointChargeContext>();

    #endregion

    #region Data

    /// <summary>
    /// ポイントチャージ情報
    /// </summary>
    private PointChargeContext PointChargeContext_;

    #endregion
    
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="apiParams">APIパラメータ</param>
    /// <param name="webAPI_Repository">BRIVAREN WebAPI</param>
    /// <param name="recoveryService">リカバリーサービス</param>
    /// <param name="pointChargeService">ポイントチャージサービス</param>
    /// <param name="pointChargeContext">PointChargeContext</param>
    public PointChargeServiceProviderSelectViewModel(IAPIParams apiParams, IWebAPI_Repository webAPI_Repository, IRecoveryService recoveryService, IPointChargeService pointChargeService, PointChargeContext pointChargeContext) : base()
    {
        ApiParams_ = apiParams;
        WebAPI_Repository_ = webAPI_Repository;

        PrefService_ = new PreferencesService();
        RecoveryService_ = recoveryService;
        PointChargeService_ = pointChargeService;
        PointChargeContext_ = pointChargeContext;

        // ReactiveCommand.Create<Task> calls each handler synchronously and emits its Task as the
        // command's result. Each command therefore completes when its handler first yields, not
        // when the flow ends.
        OdakyuButtonClickCommand = ReactiveCommand.Create<Task>(OdakyuButtonClickCommand_);
        TobuButtonClickCommand = ReactiveCommand.Create<Task>(TobuButtonClickCommand_);
        KeikyuButtonClickCommand = ReactiveCommand.Create<Task>(KeikyuButtonClickCommand_);
        SeibuButtonClickCommand = ReactiveCommand.Create<Task>(SeibuButtonClickCommand_);
        MetroButtonClickCommand = ReactiveCommand.Create<Task>(MetroButtonClickCommand_);
        KeioButtonClickCommand = ReactiveCommand.Create<Task>(KeioButtonClickCommand_);
    }

    #endregion

    #region Method

    /// <summary>
    /// [PASMOポイントサービス] 連携カード選択画面 "小田急"ボタンクリック
    /// </summary>
    private async Task OdakyuButtonClickCommand_()
    {
        // The busy wrapper surrounds the whole operator flow, including the awaited network calls
        // in the common routine.
        await ExecuteBusyBackGroundTask(async () =>
        {
            var termsVersion = ApiParams_.OdakyuTermsVersion;
            var agreementVersion = PrefService_.GetPointOdakyuAgreementVersion();
            var corporateCode = BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.ODAKYU;
            // The operator must be on the context before the common routine runs. The context is
            // forwarded as is, and the agreement screen switches on its ServiceProvider to pick
            // which version to save and which token to request.
            PointChargeContext_.ServiceProvider = PointChargeContext.ServiceProviderType.Odakyu;
            await ServiceProviderButtonClickCommand_(termsVersion, agreementVersion, corporateCode);
        });
    }

    /// <summary>
    /// [PASMOポイントサービス] 連携カード選択画面 "東武"ボタンクリック
    /// </summary>
    private async Task TobuButtonClickCommand_()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            // These are the same steps as the Odakyu handler with Tobu values; the six handlers
            // differ only in the terms version, preference getter, corporate code and provider
            // type.
            var termsVersion = ApiParams_.TobuTermsVersion;
            var agreementVersion = PrefService_.GetPointTobuAgreementVersion();
            var corporateCode = BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.TOBU;
            PointChargeContext_.ServiceProvider = PointChargeContext.ServiceProviderType.Tobu;
            await ServiceProviderButtonClickCommand_(termsVersion, agreementVersion, corporateCode);
        });
    }

    /// <summary>
    /// [PASMOポイントサービス] 連携カード選択画面 "京急"ボタンクリック
    /// </summary>
    private async Task KeikyuButtonClickCommand_()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            var termsVersion = ApiParams_.KeikyuTermsVersion;
            var agreementVersion = PrefService_.GetPointKeikyuAgreementVersion();
            var corporateCode = BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.KEIKYU;
            PointChargeContext_.ServiceProvider = PointChargeContext.ServiceProviderType.Keikyu;
            await ServiceProviderButtonClickCommand_(termsVersion, agreementVersion, corporateCode);
        });
    }

    /// <summary>
    /// [PASMOポイントサービス] 連携カード選択画面 "西武"ボタンクリック
    /// </summary>
    private async Task SeibuButtonClickCommand_()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            var termsVersion = ApiParams_.SeibuTermsVersion;
            var agreementVersion = PrefService_.GetPointSeibuAgreementVersion();
            var corporateCode = BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.SEIBU;
            PointChargeContext_.ServiceProvider = PointChargeContext.ServiceProviderType.Seibu;
            await ServiceProviderButtonClickCommand_(termsVersion, agreementVersion, corporateCode);
        });
    }

    /// <summary>
    /// [PASMOポイントサービス] 連携カード選択画面 "Metro"ボタンクリック
    /// </summary>
    private async Task MetroButtonClickCommand_()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            var termsVersion = ApiParams_.MetroTermsVersion;
            var agreementVersion = PrefService_.GetPointMetroAgreementVersion();
            var corporateCode = BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.METRO;
            PointChargeContext_.ServiceProvider = PointChargeContext.ServiceProviderType.Metro;
            await ServiceProviderButtonClickCommand_(termsVersion, agreementVersion, corporateCode);
        });
    }

    /// <summary>
    /// [PASMOポイントサービス] 連携カード選択画面 "京王"ボタンクリック
    /// </summary>
    private async Task KeioButtonClickCommand_()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            var termsVersion = ApiParams_.KeioTermsVersion;
            var agreementVersion = PrefService_.GetPointKeioAgreementVersion();
            var corporateCode = BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.KEIO;
            PointChargeContext_.ServiceProvider = PointChargeContext.ServiceProviderType.Keio;
            await ServiceProviderButtonClickCommand_(termsVersion, agreementVersion, corporateCode);
        });
    }

    /// <summary>
    /// [PASMOポイントサービス] 連携カード選択画面 ServiceProviderボタンクリック
    /// </summary>
    /// <param name="termsVersion">利用規約のバージョン</param>
    /// <param name="agreementVersion">交通カードポイントチャージ規約に関する同意情報(各社のもの)</param>
    /// <param name="corporateCode">交通カードのそれぞれの事業者の法人番号</param>
    private async Task ServiceProviderButtonClickCommand_(int termsVersion, int agreementVersion, BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode corporateCode)
    {
        // 流量制限チェック
        await WebAPI_Repository_.CheckFlowLimitForPointChargeAsync();

        // 規約同意チェック
        if (termsVersion != agreementVersion)
        {
            // Any difference takes this branch, whether the saved version is older or newer. For
            // example, terms version 3 with saved version 2 goes to the agreement screen, while 3
            // and 3 skips it. The flow-limit check above is awaited first, so if it throws,
            // neither screen is reached.
            this.ExecTransitionStreamOnNext(TransitionPointChargeSecurityAgreementStream, PointChargeContext_);
        }
        else
        {
            // This path repeats the agreement screen's steps after its version save: the recovery
            // check, a token request with the chosen corporate code and the context's balance, and
            // then the web-view transition.
            var appState = AppState.GetInstance();

            // 回復処理実行
            var ret = await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm!, appState.CurrentBRIVARENCardCid!, BRIVAREN.WebAPI.CheckGenerallyProgress.eButtonId.PointChargeRecovery, RecoveryInteraction);

            // 回復処理判定
            if (!RecoveryResultUtil.ProcessRecoveryResult(ret))
                return;

            // 選択した交通カードブランドの法人番号が引数なので、ここを変動させる。
            var token = await PointChargeService_.GetCorporateToken(corporateCode, appState.CurrentBRIVARENCardIdm, PointChargeContext_.Balance);

            // A rejected recovery result returns before this point without any transition.
            // Otherwise the token is stored on the context before it is emitted.
            PointChargeContext_.Token = token;
            this.ExecTransitionStreamOnNext(TransitionPointChargeWebViewStream, PointChargeContext_);
        }
    }

    #endregion
}
