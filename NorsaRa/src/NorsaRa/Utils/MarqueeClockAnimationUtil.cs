/*
 * Drives a looping horizontal scroll of a TextClock. PrepareMarqueeClockAnimation measures the
 * screen and the clock once and stores start X, end X and duration in a
 * MarqueeClockAnimationContext. StartMarqueeClockAnimation builds an endless linear translationX
 * animator from those values and keeps it on the context. EndMarqueeClockAnimation pauses that
 * animator, and RestartMarqueeClockAnimation calls Start on it again. Prepare and then Start must
 * run before End or Restart have anything to act on, and the context holds the clock only weakly.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views.Animations;
using Android.Widget;
using BRIVAREN.Util;

namespace NorsaRa.Utils;

/// <summary>
/// 時刻部分マーキーアニメーションに関するUtil
/// </summary>
public static class MarqueeClockAnimationUtil
{
    /// <summary>
    /// 時刻部分マーキーのアニメーション準備を行う
    /// </summary>
    /// <param name="activity">対象画面</param>
    /// <param name="clock">アニメーション対象の時刻見出しのLayout</param>
    /// <returns>時刻部分マーキーのアニメーションコンテキスト</returns>
    public static MarqueeClockAnimationContext PrepareMarqueeClockAnimation(Activity activity, TextClock clock)
    {
        BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(PrepareMarqueeClockAnimation),
            "PrepareMarqueeClockAnimation");

        // The clock starts at the right screen edge (the screen width in pixels) and ends 1.15
        // times its own width left of zero, so it has fully left the screen. A 1080 px screen and
        // a 400 px clock give startX 1080 and endX -460. clock.Width is 0 before layout, which
        // would make endX 0, so call this after the clock has been measured.
        return new MarqueeClockAnimationContext(
            GetScreenWidthPixel(activity),
            (int)(clock.Width * 1.15f * -1),
            CalcDuration(activity),
            clock);
    }

    /// <summary>
    /// 時刻部分マーキーのアニメーションを開始する
    /// </summary>
    /// <param name="context">時刻部分マーキーのアニメーションコンテキスト</param>
    /// <returns>時刻部分マーキーのアニメーションコンテキスト</returns>
    public static MarqueeClockAnimationContext StartMarqueeClockAnimation(MarqueeClockAnimationContext context)
    {
        BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(StartMarqueeClockAnimation),
            $"startX: {context.StartX}  endX: {context.EndX} duration: {context.Duration}");

        // If the clock has already been collected, no animator is created and Animator stays null,
        // which makes End and Restart do nothing for this context.
        if (!context.Clock.TryGetTarget(out var clock))
        {
            BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(StartMarqueeClockAnimation),
                "Nothing TextClock Reference.");

            return context;
        }

        var animator = ObjectAnimator.OfFloat(clock, "translationX", context.StartX, context.EndX);
        animator.SetInterpolator(new LinearInterpolator());
        animator.SetDuration(context.Duration);
        // With the default restart mode, each cycle jumps back to StartX.
        animator.RepeatCount = -1; // -1で無限
        animator.Start();

        context.Animator = animator;

        return context;
    }

    /// <summary>
    /// 時刻部分マーキーのアニメーションを再開する
    /// </summary>
    /// <param name="context">時刻部分マーキーのアニメーションコンテキスト</param>
    public static void RestartMarqueeClockAnimation(MarqueeClockAnimationContext context)
    {
        BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(RestartMarqueeClockAnimation),
            $"RestartMarqueeClockAnimation");

        // Returns early when Start never stored an animator, for example because the clock
        // reference was already gone.
        if (context.Animator == null)
        {
            return;
        }

        context.Animator.Start();
    }

    /// <summary>
    /// 時刻部分マーキーのアニメーションを終了する
    /// </summary>
    /// <param name="context">時刻部分マーキーのアニメーションコンテキスト</param>
    public static void EndMarqueeClockAnimation(MarqueeClockAnimationContext context)
    {
        BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(EndMarqueeClockAnimation),
            $"EndMarqueeClockAnimation");
        if (context.Animator == null)
        {
            return;
        }

        // Pause rather than Cancel keeps the animator on the context so Restart can run it again.
        context.Animator.Pause();
    }

    /// <summary>
    /// Viewの横幅をピクセルで取得する
    /// </summary>
    /// <param name="activity">画面</param>
    /// <param name="view">View</param>
    /// <returns>Viewの横幅（ピクセル）</returns>
    private static float GetViewWidthPixel(Android.App.Activity activity, Android.Views.View view)
    {
        BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(GetViewWidthPixel),
            $"view.Width: {view.Width} density: {activity.Resources.DisplayMetrics.Density} return: {view.Width * activity.Resources.DisplayMetrics.Density} ");

        return view.Width * activity.Resources.DisplayMetrics.Density;
    }

    /// <summary>
    /// 画面の横幅をピクセルで取得する
    /// </summary>
    /// <param name="activity">画面</param>
    /// <returns>ピクセル数</returns>
    private static int GetScreenWidthPixel(Activity activity)
    {
        // ウィンドウマネージャ取得
        var windowManager = activity.WindowManager;
        // サイズ格納用変数初期化
        var screenWidth = 0;

        // サイズ取得処理呼び出し
        if ((int)Build.VERSION.SdkInt >= 31 /*Build.VERSION_CODES.S*/)
        {
            // 最新版のやり方
            screenWidth = windowManager.CurrentWindowMetrics.Bounds.Width();
        }
        else
        {
            // 廃止予定の関数を使って逃げる
            var display = windowManager.DefaultDisplay;
            // From API 31 the window bounds are used. Below 31 the real display size is read,
            // which includes areas taken by system bars.
            var realSize = new Point();
            display.GetRealSize(realSize);
            screenWidth = realSize.X;
        }
        BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(GetScreenWidthPixel),
            $"realSize.X: {screenWidth}");
        return screenWidth;
    }

    /// <summary>
    /// 画面の横幅をDPで取得する
    /// </summary>
    /// <param name="activity">画面</param>
    /// <returns>ピクセル数</returns>
    private static float GetScreenWidthDp(Android.App.Activity activity)
    {
        // ウィンドウマネージャ取得
        var windowManager = activity.WindowManager;
        // サイズ格納用変数初期化
        var screenWidth = 0;

        // サイズ取得処理呼び出し
        if ((int)Build.VERSION.SdkInt >= 30 /*Build.VERSION_CODES.R*/)
        {
            // 最新版のやり方
            screenWidth = windowManager.CurrentWindowMetrics.Bounds.Width();
        }
        else
        {
            // 廃止予定の関数を使って逃げる
            // Deprecatedなのでx0-x180では使わないようにしたほうがいいよって言われてる
            var display = windowManager.DefaultDisplay;
            // This path uses GetSize rather than GetRealSize, and its cut-off is API 30 where
            // GetScreenWidthPixel uses 31.
            var realSize = new Point();
            display.GetSize(realSize);
            screenWidth = realSize.X;
        }

        // ウィンドウサイズを返す(あとはwidthDpで使う)
        var screenWidthDp = screenWidth / activity.Resources.DisplayMetrics.Density;
        // Pixels divided by density give dp: 1080 px at density 3.0 is 360 dp.
        BRIVARENStandardLoggerUtil.Debug(nameof(MarqueeClockAnimationUtil) + "#" + nameof(GetScreenWidthDp),
            $"realSize.X: {screenWidth} density: {activity.Resources.DisplayMetrics.Density} return: {screenWidthDp}");
        return screenWidthDp;
    }

    /// <summary>
    /// アニメーションの速度(ミリ秒)を算出する
    /// </summary>
    /// <param name="activity">画面</param>
    /// <returns>アニメーションの速度(ミリ秒)</returns>
    private static int CalcDuration(Android.App.Activity activity)
    {
        // 画面の解像度ごとに係数を算出する
        var factor = 1.0f;
        // DPでの演算はApple端末と同じ土俵で計算することになるので独自に set() する必要とかなかった
        var widthDp = Math.Truncate(GetScreenWidthDp(activity));
        // The truncated dp width picks the duration. Below 360 gives 14000 ms, 360 to 409 gives
        // 12000 ms, and 410 or more keeps 10000 ms. A 360 dp screen therefore scrolls for 12000 ms
        // per cycle, and narrower screens get longer cycles.
        if (widthDp < 360)
        {
            // ワイドディスプレイ対策
            factor = 1.4f;
        }
        else if (widthDp < 410)
        {
            // フルワイドディスプレイ対策
            factor = 1.2f;
        }

        return (int)Math.Truncate(10000f * factor);
    }

    /// <summary>
    /// 時刻部分マーキーアニメーションに関わるContext
    /// </summary>
    public class MarqueeClockAnimationContext
    {
        /// <summary>
        /// アニメーション開始のX座標
        /// </summary>
        public int StartX { get; }

        /// <summary>
        /// アニメーション終了のX座標
        /// </summary>
        public int EndX { get; }

        /// <summary>
        /// アニメーションの時間(ミリ秒)
        /// </summary>
        public int Duration { get; }

        /// <summary>
        /// 減速するためのObjectAnimatorオブジェクト
        /// </summary>
        internal ObjectAnimator Animator { get; set; }

        /// <summary>
        /// マーキー対象のClock
        /// </summary>
        internal WeakReference<TextClock> Clock { get; }

        /// <summary>
        /// The constructor is internal, so contexts come only from PrepareMarqueeClockAnimation.
        /// The clock is wrapped in a WeakReference so that holding the context does not keep the
        /// view alive. Animator stays null until Start succeeds.
        /// </summary>
        internal MarqueeClockAnimationContext(int startX, int endX, int duration, TextClock clock)
        {
            this.StartX = startX;
            this.EndX = endX;
            this.Duration = duration;
            this.Clock = new WeakReference<TextClock>(clock);
        }
    }
}
