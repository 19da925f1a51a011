/*
 * Defines a struct that records the values a launch decision was based on, and a set of small
 * result classes, one per launch outcome, that callers tell apart through Result. Every result
 * class takes that record in its constructor and hands it back unchanged through Data. Four of the
 * classes also carry a Uri. The optional-update result also holds a second result to move on to if
 * the update is declined. LaunchPatternData is a struct, so each result keeps its own copy taken
 * when it is built, and later changes to the caller's variable do not reach it.
 */
using Newtonsoft.Json.Linq;
using BRIVAREN.WebAPI;
using System;

namespace BRIVAREN.Util
{
    /// <summary>
    /// 起動パターン決定に使用したデータ群。
    /// </summary>
    public struct LaunchPatternData
    {
        /// <summary>
        /// 端末既定のカード。
        /// </summary>
        public string DefaultIDm { get; internal set; }

        /// <summary>
        /// 初期表示画面。
        /// </summary>
        public WebAPI.BRIVARENRegistInfoCheck.eScreenName InitialScreen { get; internal set; }

        /// <summary>
        /// Null when no representative user number was obtained.
        /// </summary>
        public int? RepresentUserNumber { get; internal set; }

        public bool IsAvailable { get; internal set; }

        public bool IsUserInfoRegistered { get; internal set; }

        public bool HasAnonymousCard { get; internal set; }

        public int MaxCardNumber { get; internal set; }

        public int NowCardNumber { get; internal set; }

        public bool HasCreditCard { get; internal set; }

        /// <summary>
        /// Computed from IsUserInfoRegistered rather than stored, so the two always read the same
        /// value and this one cannot be set on its own.
        /// </summary>
        public bool IsCardRegistered => IsUserInfoRegistered;

        /// <summary>
        /// 登録リンクのメールアドレスとワンタイムキー。
        /// </summary>
        public string MailAddress { get; internal set; }

        public string OneTimeKey { get; internal set; }
    }

    /// <summary>
    /// Each class below carries one launch result together with the data used to decide it; Result
    /// never varies within a class.
    /// </summary>
    public class LaunchPattern_unavailable : ILaunchPattern
    {
        /// <summary>
        /// Each class in this file returns a different member, so Result alone tells which of them
        /// a holder is, and so whether a cast to reach Url makes sense.
        /// </summary>
        public eLaunchPattern Result => eLaunchPattern.unavailable;
        /// <summary>
        /// Get-only and assigned once in the constructor. Because the value is a struct, code
        /// outside the assembly cannot change it through this property.
        /// </summary>
        public LaunchPatternData Data { get; }

        public LaunchPattern_unavailable(LaunchPatternData data)
        {
            Data = data;
        }
    }

    public class LaunchPattern_versionUpForce : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.versionUpForce;
        public LaunchPatternData Data { get; }

        /// <summary>
        /// Taken exactly as passed: the constructor neither checks it nor builds a new one.
        /// </summary>
        public Uri Url { get; }

        public LaunchPattern_versionUpForce(LaunchPatternData data, Uri url)
        {
            Data = data;
            Url = url;
        }
    }

    public class LaunchPattern_versionUpOptional : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.versionUpOptional;
        public LaunchPatternData Data { get; }

        public Uri Url { get; }

        /// <summary>
        /// アップデートをキャンセルした時の遷移先。
        /// </summary>
        public ILaunchPattern ResultOnCancelled { get; }

        /// <summary>
        /// resultOnCancelled is the pattern to use when the user declines the update; it is stored
        /// as given.
        /// </summary>
        public LaunchPattern_versionUpOptional(LaunchPatternData data, Uri url, ILaunchPattern resultOnCancelled)
        {
            Data = data;
            Url = url;
            // The fallback is a separate object with its own Data; it matches this object's Data
            // only if the creator passed the same values.
            ResultOnCancelled = resultOnCancelled;
        }
    }

    public class LaunchPattern_mailTransfer : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.mailTransfer;
        public LaunchPatternData Data { get; }

        public Uri Url { get; }

        public LaunchPattern_mailTransfer(LaunchPatternData data, Uri url)
        {
            Data = data;
            Url = url;
        }
    }

    public class LaunchPattern_mailTransferUnregistered : ILaunchPattern
    {
        /// <summary>
        /// Same shape as the mail transfer result; only the Result member differs, so code that
        /// handles both must switch on Result.
        /// </summary>
        public eLaunchPattern Result => eLaunchPattern.mailTransferUnregistered;
        public LaunchPatternData Data { get; }

        public Uri Url { get; }

        public LaunchPattern_mailTransferUnregistered(LaunchPatternData data, Uri url)
        {
            Data = data;
            Url = url;
        }
    }

    public class LaunchPattern_welcome : ILaunchPattern
    {
        /// <summary>
        /// Carries no Uri; everything a consumer needs beyond Result comes from Data.
        /// </summary>
        public eLaunchPattern Result => eLaunchPattern.welcome;
        public LaunchPatternData Data { get; }

        public LaunchPattern_welcome(LaunchPatternData data)
        {
            Data = data;
        }
    }

    public class LaunchPattern_autoCharge : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.autoCharge;
        public LaunchPatternData Data { get; }

        public LaunchPattern_autoCharge(LaunchPatternData data)
        {
            Data = data;
        }
    }

    public class LaunchPattern_mainNoAvailableCard : ILaunchPattern
    {
        /// <summary>
        /// The main-screen results from here to the end of the file hold only Data and differ only
        /// in Result, so the screen to show depends entirely on that member.
        /// </summary>
        public eLaunchPattern Result => eLaunchPattern.mainNoAvailableCard;
        public LaunchPatternData Data { get; }

        public LaunchPattern_mainNoAvailableCard(LaunchPatternData data)
        {
            Data = data;
        }
    }

    public class LaunchPattern_mainUnregisteredAnonymous : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.mainUnregisteredAnonymous;
        public LaunchPatternData Data { get; }

        public LaunchPattern_mainUnregisteredAnonymous(LaunchPatternData data)
        {
            Data = data;
        }
    }

    public class LaunchPattern_mainUnregisteredPersonalized : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.mainUnregisteredPersonalized;
        public LaunchPatternData Data { get; }

        public LaunchPattern_mainUnregisteredPersonalized(LaunchPatternData data)
        {
            Data = data;
        }
    }

    public class LaunchPattern_mainRegistered : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.mainRegistered;
        public LaunchPatternData Data { get; }

        public LaunchPattern_mainRegistered(LaunchPatternData data)
        {
            Data = data;
        }
    }

    public class LaunchPattern_mainUnsubscribed : ILaunchPattern
    {
        public eLaunchPattern Result => eLaunchPattern.mainUnsubscribed;
        public LaunchPatternData Data { get; }

        public LaunchPattern_mainUnsubscribed(LaunchPatternData data)
        {
            Data = data;
        }
    }
}
