/*
 * Builds the detail view for a railway or bus commuter pass. Both methods follow one path: derive
 * display strings from the pass model, inflate a layout, look up its child views by id, and fill
 * them. They then wire the omitted-term help action and hide rows whose data is empty. The railway
 * layout has extra fields (a second section, section info, pass number and via), and the bus
 * method shows dashes for a zero fare.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using BRIVAREN.Models;
using BRIVAREN.Util;
using NorsaRa.Component;
using Exception = System.Exception;

namespace NorsaRa.Utils;

/// <summary>
/// パス情報View作成クラス
/// </summary>
public static class PassInfoViewMaker
{
    /// <summary>
    /// 鉄道定期券情報Viewを作成する
    /// </summary>
    /// <param name="context">Context</param>
    /// <param name="railwayCommuterPass">鉄道定期券情報</param>
    /// <param name="omittedTermHelpDialogAction">有効経過期間ヘルプ表示アクション</param>
    /// <returns></returns>
    public static View MakeRailwayPassInfoView(Context context, RailwayCommuterPass railwayCommuterPass,
        Action omittedTermHelpDialogAction)
    {
        // Type and Term are joined with no separator, so any spacing must come from the values
        // themselves.
        var passType = railwayCommuterPass.Type + railwayCommuterPass.Term;

        // Both dates are converted with LocalDateTime before formatting, so the shown days follow
        // the device's time zone. The two dates are joined with 〜.
        var termText = DateTimeUtil.ToDateString(railwayCommuterPass.StartDate.LocalDateTime) + "〜" +
                       DateTimeUtil.ToDateString(railwayCommuterPass.StopDate.LocalDateTime);

        // The expired suffix is read from the application context, not from the context argument.
        if (railwayCommuterPass.ExpiredFlag)
        {
            termText += Android.App.Application.Context.GetString(Resource.String.expired_string);
        }

        // "#,0" adds group separators and no decimals, so a fare of 12345 shows as "￥12,345".
        var fareText = "￥" + $"{railwayCommuterPass.Fare:#,0}";

        var issueDateText = DateTimeUtil.ToDateString(railwayCommuterPass.IssuedDate.LocalDateTime);

        var section1Text = railwayCommuterPass.SectionText1;
        var section2Text = railwayCommuterPass.SectionText2;

        // The layout is inflated with a null root, so the view is returned unattached and the
        // caller must add it to a parent.
        var view = LayoutInflater.From(context).Inflate(Resource.Layout.item_commuter_pass_transportation_info, null);

        var passTypeView = view.FindViewById<TextView>(Resource.Id.pass_type);
        var sectionView = view.FindViewById<TextView>(Resource.Id.section);
        var section2View = view.FindViewById<TextView>(Resource.Id.section2);
        var sectionInfoView = view.FindViewById<TextView>(Resource.Id.pass_section_info);
        var issuer = view.FindViewById<TwoColumnListItem>(Resource.Id.issuer);
        var term = view.FindViewById<TwoColumnListItem>(Resource.Id.term);
        var passNumber = view.FindViewById<TwoColumnListItem>(Resource.Id.pass_number);
        var via = view.FindViewById<TwoColumnListItem>(Resource.Id.via);
        var fare = view.FindViewById<TwoColumnListItem>(Resource.Id.fare);
        var issueDate = view.FindViewById<TwoColumnListItem>(Resource.Id.issue_date);
        var omittedTerm = view.FindViewById<TwoColumnListItem>(Resource.Id.omitted_term);
        var omittedTermSeparator = view.FindViewById<View>(Resource.Id.omitted_term_separator);
        // 有効経過期間ヘルプアイコンは組み込み時に削除された
        var omittedTermHelpIcon = view.FindViewById<View>(Resource.Id.omitted_term_help_icon);

        var textContinue = view.FindViewById<TextView>(Resource.Id.text_continue);

        // 履歴の場合は継続使用可能を表示しないので非表示。
        textContinue.Visibility = railwayCommuterPass.IsContinued ? ViewStates.Visible : ViewStates.Gone;

        // テキストサイズ自動調整を有効化
        AndroidX.Core.Widget.TextViewCompat.SetAutoSizeTextTypeWithDefaults(sectionView,
            AndroidX.Core.Widget.TextViewCompat.AutoSizeTextTypeUniform);
        // Uniform auto-size scales long section names to fit the TextView rather than relying on
        // one fixed text size.
        AndroidX.Core.Widget.TextViewCompat.SetAutoSizeTextTypeWithDefaults(section2View,
            AndroidX.Core.Widget.TextViewCompat.AutoSizeTextTypeUniform);

        passTypeView.Text = passType;
        sectionView.Text = section1Text;
        section2View.Text = section2Text;

        sectionInfoView.Text = railwayCommuterPass.RailwaySectionInfo;

        issuer.SubText = railwayCommuterPass.Issuer;
        term.SubText = termText;
        passNumber.SubText = "No." + railwayCommuterPass.PassNumber;
        via.SubText = railwayCommuterPass.Via;
        fare.SubText = fareText;
        issueDate.SubText = issueDateText;

        // 有効経過期間の項目設定
        omittedTerm.SubText = railwayCommuterPass.OmittedTerm;

        // 有効経過期間独自のヘルプダイアログ
        omittedTermHelpIcon.Click += (s, e) => omittedTermHelpDialogAction();

        // 区間2が登録されてなかったら表示しない
        if (string.IsNullOrEmpty(section2Text))
        {
            // Only the second section line is hidden here; the first section line stays visible
            // even when its text is empty.
            section2View.Visibility = ViewStates.Gone;
        }

        // 交通案内が登録されてなかったら表示しない
        if (string.IsNullOrEmpty(railwayCommuterPass.RailwaySectionInfo))
        {
            sectionInfoView.Visibility = ViewStates.Gone;
        }

        // 有効経過期間が設定されてなかったら表示しない
        if (string.IsNullOrEmpty(railwayCommuterPass.OmittedTerm))
        {
            // Only the separator is hidden here; the omittedTerm item keeps whatever visibility
            // the layout gives it.
            omittedTermSeparator.Visibility = ViewStates.Gone;
        }

        return view;
    }

    /// <summary>
    /// バス定期券情報Viewを作成する
    /// </summary>
    /// <param name="context">Context</param>
    /// <param name="busCommuterPass">バス定期券情報</param>
    /// <param name="omittedTermHelpDialogAction">有効経過期間ヘルプ表示アクション</param>
    /// <returns></returns>
    public static View MakeBusPassInfoView(Context context, BusCommuterPass busCommuterPass,
        Action omittedTermHelpDialogAction)
    {
        // Same derivations as the railway view, except that a zero fare is replaced below.
        var passType = busCommuterPass.Type + busCommuterPass.Term;

        var termText = DateTimeUtil.ToDateString(busCommuterPass.StartDate.LocalDateTime) + "〜" +
                       DateTimeUtil.ToDateString(busCommuterPass.StopDate.LocalDateTime);

        if (busCommuterPass.ExpiredFlag)
        {
            termText += Android.App.Application.Context.GetString(Resource.String.expired_string);
        }

        var fareText = "￥" + $"{busCommuterPass.Fare:#,0}";

        // A zero fare shows "-----" instead of "￥0".
        if (busCommuterPass.Fare == 0)
        {
            fareText = "-----";
        }

        var issueDateText = DateTimeUtil.ToDateString(busCommuterPass.IssuedDate.LocalDateTime);

        var section1Text = busCommuterPass.SectionText1;

        // The bus layout is filled with a subset of the railway fields: pass type, one section,
        // issuer, term, fare, issue date and omitted term.
        var view = LayoutInflater.From(context).Inflate(Resource.Layout.item_commuter_pass_transportation_info_bus, null);

        var passTypeView = view.FindViewById<TextView>(Resource.Id.pass_type);
        var sectionView = view.FindViewById<TextView>(Resource.Id.section);
        var issuer = view.FindViewById<TwoColumnListItem>(Resource.Id.issuer);
        var term = view.FindViewById<TwoColumnListItem>(Resource.Id.term);
        var fare = view.FindViewById<TwoColumnListItem>(Resource.Id.fare);
        var issueDate = view.FindViewById<TwoColumnListItem>(Resource.Id.issue_date);
        var omittedTerm = view.FindViewById<TwoColumnListItem>(Resource.Id.omitted_term);
        var omittedTermSeparator = view.FindViewById<View>(Resource.Id.omitted_term_separator);
        // 有効経過期間ヘルプアイコンは組み込み時に削除された
        var omittedTermHelpIcon = view.FindViewById<View>(Resource.Id.omitted_term_help_icon);

        // As in the railway view, the continue label shows only when IsContinued is true.
        var textContinue = view.FindViewById<TextView>(Resource.Id.text_continue);

        // 履歴の場合は継続使用可能を表示しないので非表示。
        textContinue.Visibility = busCommuterPass.IsContinued ? ViewStates.Visible : ViewStates.Gone;

        // テキストサイズ自動調整を有効化
        AndroidX.Core.Widget.TextViewCompat.SetAutoSizeTextTypeWithDefaults(sectionView,
            AndroidX.Core.Widget.TextViewCompat.AutoSizeTextTypeUniform);

        passTypeView.Text = passType;
        sectionView.Text = section1Text;

        issuer.SubText = busCommuterPass.Issuer;
        term.SubText = termText;
        fare.SubText = fareText;
        issueDate.SubText = issueDateText;
        // OmittedTerm is assigned even when empty; the check below only hides its separator.
        omittedTerm.SubText = busCommuterPass.OmittedTerm;

        // 有効経過期間独自のヘルプダイアログ
        omittedTermHelpIcon.Click += (s, e) => omittedTermHelpDialogAction();

        // 有効経過期間が設定されてなかったら表示しない
        if (string.IsNullOrEmpty(busCommuterPass.OmittedTerm))
        {
            omittedTermSeparator.Visibility = ViewStates.Gone;
        }

        // The help icon's click handler keeps a reference to omittedTermHelpDialogAction for as
        // long as the view exists.
        return view;
    }
}
