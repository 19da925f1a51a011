using System;
using Android.App;
using Android.Content;
using Android.Net;
using AndroidX.AppCompat.App;
using BRIVAREN.Util;
using NorsaRa.Services;

namespace NorsaRa.Utils;

/// <summary>
/// おサイフケータイの操作に関するUtil
/// </summary>
public static class OsaifuKetaiUtil
{
    /// <summary>
    /// おサイフケータイアプリを起動する
    /// </summary>
    /// <param name="context">コンテキスト</param>
    /// <param name="cid">cid</param>
    /// <param name="serviceId">serviceId</param>
    public static void StartOsaifuKetaiApp(Context context, string cid, string serviceId)
    {
        // URLスキームを使ってアプリを起動する
        var urlString = $"osaifu-keitai://com.torvaria.mfm.main/CardDetailActivity?serviceId={serviceId}&cid={cid}";
        
        // cid and serviceId are inserted into the URL as given, without escaping.
        var uri = Android.Net.Uri.Parse(urlString);
        var intent = new Intent();
        // The explicit class name targets one activity directly, with the URL delivered as intent
        // data. If that package or activity is not installed, StartActivity throws
        // ActivityNotFoundException.
        intent.SetClassName("com.torvaria.mfm.main", "com.torvaria.mfm.main.LaunchManagementActivity");
        intent.SetData(uri);
        intent.SetAction("android.intent.action.VIEW");
        intent.AddCategory("android.intent.category.DEFAULT");
        intent.AddCategory("android.intent.category.BROWSABLE");
        context.StartActivity(intent);
    }
    
    /// <summary>
    /// おサイフケータイアプリを起動する
    /// </summary>
    /// <param name="context">コンテキスト</param>
    /// <param name="serviceId">serviceId</param>
    public static void StartOsaifuKetaiApp(Context context, string serviceId)
    {
        // URLスキームを使ってアプリを起動する
        var urlString = $"osaifu-keitai://com.torvaria.mfm.main/CardDetailActivity";

        var extratUrlString = "";
        
        // A null or empty serviceId drops the query string, leaving just the CardDetailActivity
        // URL.
        if (string.IsNullOrEmpty(serviceId) == false)
        {
            extratUrlString = "?serviceId=" + serviceId;
        }

        var uri = Android.Net.Uri.Parse(urlString + extratUrlString);
        var intent = new Intent();
        intent.SetClassName("com.torvaria.mfm.main", "com.torvaria.mfm.main.LaunchManagementActivity");
        intent.SetData(uri);
        intent.SetAction("android.intent.action.VIEW");
        intent.AddCategory("android.intent.category.DEFAULT");
        intent.AddCategory("android.intent.category.BROWSABLE");
        context.StartActivity(intent);
    }

    /// <summary>
    /// おサイフケータイアプリをアップデートする
    /// </summary>
    /// <param name="context">コンテキスト</param>
    public static void UpdateOsaifuKetaiApp(Context context)
    {
        BRIVARENStandardLoggerUtil.Debug(nameof(OsaifuKetaiUtil), "UpdateOsaifuKetaiApp()");

        // アップデート先のストアのURL（Androidだけなのでストアの場所は一箇所）
        var storeUrl = "market://details?id=com.torvaria.mfm.main";
        BRIVARENStandardLoggerUtil.Debug(nameof(OsaifuKetaiUtil), $"storeUrl:{storeUrl}");

        var uri = Android.Net.Uri.Parse(storeUrl);
        var intent = new Intent(Intent.ActionView, uri);
        context.StartActivity(intent);
    }

    /// <summary>
    /// MFCをアップデートする
    /// </summary>
    /// <param name="context">コンテキスト</param>
    public static void UpdateMfc(Context context)
    {
        BRIVARENStandardLoggerUtil.Debug(nameof(OsaifuKetaiUtil), "UpdateMfc()");

        // アップデート先のストアのURL（Androidだけなのでストアの場所は一箇所）
        var storeUrl = "market://details?id=com.torvaria.mfc";
        BRIVARENStandardLoggerUtil.Debug(nameof(OsaifuKetaiUtil), $"storeUrl:{storeUrl}");

        var uri = Android.Net.Uri.Parse(storeUrl);
        // Same pattern as UpdateOsaifuKetaiApp; only the package id in the store URL differs.
        var intent = new Intent(Intent.ActionView, uri);
        context.StartActivity(intent);
    }
}
