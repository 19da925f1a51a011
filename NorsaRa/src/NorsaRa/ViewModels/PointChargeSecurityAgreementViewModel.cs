/*
 * Records the user's consent to a point-charge provider's terms and then starts the charge flow
 * for that provider. On the agree button it saves the current terms version for the provider
 * chosen in the PointChargeContext and runs the recovery check for the current card. It then
 * requests a corporate token for that provider with the context's balance, stores the token in the
 * context and pushes the context to the web-view transition stream. Two switches map the same six
 * providers, one to a preference setter and one to a corporate code, and both reject any other
 * value with ArgumentException.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using BRIVAREN.Interfaces;
using BRIVAREN.Models;
using NorsaRa.Models;
using NorsaRa.Services;
using NorsaRa.Utils;
using BRIVAREN.ViewModels.Base;

namespace NorsaRa.ViewModels;

/// <summary>
/// [PASMOポイントサービス] ポイントチャージ規約の同意確認画面
/// </summary>
public class PointChargeSecurityAgreementViewModel : BRIVARENViewModelBase
{
    #region Service

    private IAPIParams ApiParams_;

    /// <summary>
    /// Created here rather than injected, so this class uses its own PreferencesService instance.
    /// </summary>
    private PreferencesService PrefService_;
    private IRecoveryService RecoveryService_;
    private IPointChargeService PointChargeService_;
        
    #endregion

    #region Command

    /// <summary>
    /// ReactiveCommand.Create&lt;Task&gt; runs the method synchronously and emits the returned Task
    /// as the command's result. The command therefore finishes when the method first yields, not
    /// when the whole flow ends.
    /// </summary>
    public ReactiveCommand<Unit, Task> AgreementButtonClickCommand { get; private set; }

    #endregion

    #region Event

    // 規約・ガイドラインのWebView画面へ遷移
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
    /// <param name="apiParams">API定数情報の取得</param>
    /// <param name="recoveryService">リカバリーサービス</param>
    /// <param name="pointChargeService">ポイントチャージサービス</param>
    /// <param name="pointChargeContext">PointChargeContext</param>
    public PointChargeSecurityAgreementViewModel(IAPIParams apiParams, IRecoveryService recoveryService, IPointChargeService pointChargeService, PointChargeContext pointChargeContext)
    {
        ApiParams_ = apiParams;

        PrefService_ = new PreferencesService();
        RecoveryService_ = recoveryService;
        PointChargeService_ = pointChargeService;
        PointChargeContext_ = pointChargeContext;

        AgreementButtonClickCommand = ReactiveCommand.Create<Task>(AgreementButtonClickCommand_);
    }

    #endregion
    
    /// <summary>
    /// [それぞれの交通カード事業者のポイントチャージ] ポイントチャージ規約の同意確認画面 "同意"ボタンクリック
    /// </summary>
    private async Task AgreementButtonClickCommand_()
    {
        await ExecuteBusyBackGroundTask(async () =>
        {
            // The version is saved before the recovery check, so consent stays recorded even if
            // the recovery result is rejected or a later call throws.
            var appState = AppState.GetInstance();

            // 規約同意チェックを行った最新バージョンを保存する
            UpdateAgreementVersion_();

            // 回復処理実行
            var ret = await RecoveryService_.CheckGenerallyProgressAsync(appState.CurrentBRIVARENCardIdm!, appState.CurrentBRIVARENCardCid!, BRIVAREN.WebAPI.CheckGenerallyProgress.eButtonId.PointChargeRecovery, RecoveryInteraction);

            // 回復処理判定
            if (!RecoveryResultUtil.ProcessRecoveryResult(ret))
                return;

            // 選択した交通カードブランドの法人番号が引数なので、ここを変動させる。
            var token = await PointChargeService_.GetCorporateToken(GetCorporateCode_(PointChargeContext_.ServiceProvider), appState.CurrentBRIVARENCardIdm, PointChargeContext_.Balance);

            // The token is written into the context object before it is emitted, so the web-view
            // screen receives it together with the provider and balance.
            PointChargeContext_.Token = token;
            this.ExecTransitionStreamOnNext(TransitionPointChargeWebViewStream, PointChargeContext_);
        });
    }

    /// <summary>
    /// 交通カード事業者別の規約バージョンを更新する。
    /// </summary>
    private void UpdateAgreementVersion_()
    {
        // Writes the provider's current terms version from ApiParams_, the same value the provider
        // selection screen compares with the stored agreement version. An unset or unlisted
        // provider throws here, before any network call is made.
        switch (PointChargeContext_.ServiceProvider)
        {
            case PointChargeContext.ServiceProviderType.Odakyu:
                PrefService_.SetPointOdakyuAgreementVersion(ApiParams_.OdakyuTermsVersion);
                break;
            case PointChargeContext.ServiceProviderType.Tobu:
                PrefService_.SetPointTobuAgreementVersion(ApiParams_.TobuTermsVersion);
                break;
            case PointChargeContext.ServiceProviderType.Keikyu:
                PrefService_.SetPointKeikyuAgreementVersion(ApiParams_.KeikyuTermsVersion);
                break;
            case PointChargeContext.ServiceProviderType.Seibu:
                PrefService_.SetPointSeibuAgreementVersion(ApiParams_.SeibuTermsVersion);
                break;
            case PointChargeContext.ServiceProviderType.Metro:
                PrefService_.SetPointMetroAgreementVersion(ApiParams_.MetroTermsVersion);
                break;
            case PointChargeContext.ServiceProviderType.Keio:
                PrefService_.SetPointKeioAgreementVersion(ApiParams_.KeioTermsVersion);
                break;
            default:
                throw new ArgumentException("ServiceProviderType不正");
        }
    }

    /// <summary>
    /// [それぞれの交通カード事業者のポイントチャージ] ポイントチャージ規約の同意確認画面にて、引数の交通カード事業者ごとの法人番号を
    /// 取得するメソッド 
    /// </summary>
    /// <param name="serviceProviderType">ポイントサービスプロバイダ種別</param>
    /// <returns>法人番号</returns>
    private BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode GetCorporateCode_(PointChargeContext.ServiceProviderType serviceProviderType)
    {
        // Returns the same code per provider as the selection screen's per-provider handlers use;
        // the value picks which operator's token GetCorporateToken requests.
        switch (serviceProviderType)
        {
            case PointChargeContext.ServiceProviderType.Odakyu:
                return BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.ODAKYU;
            case PointChargeContext.ServiceProviderType.Tobu:
                return BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.TOBU;
            case PointChargeContext.ServiceProviderType.Keikyu:
                return BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.KEIKYU;
            case PointChargeContext.ServiceProviderType.Seibu:
                return BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.SEIBU;
            case PointChargeContext.ServiceProviderType.Metro:
                return BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.METRO;
            case PointChargeContext.ServiceProviderType.Keio:
                return BRIVAREN.WebAPI.GetCorporateToken.eCorporateCode.KEIO;
            default:
                throw new ArgumentException("ServiceProviderType不正");
        }
    }
}
