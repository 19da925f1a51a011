/*
 * Card issue screen that shows application pages in a ViewPager, with a row of radio-button dots
 * as the page indicator. All pages are inflated once in OnCreate and kept in two lists: one for
 * new-card issue (standard, railway, bus and anonymous) and one for bringing in an existing card.
 * The IssueTypeGroup selection copies one of these lists into DisplayViewList_, which the pager
 * adapter shows, and then the dots are rebuilt. A PageChangeListener keeps the checked dot in step
 * with the current page. Apply buttons on the standard, railway and bus pages open
 * BrivarenCardAddActivity with the matching AddMode, while the anonymous page calls the view
 * model.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.ViewModels;
using NorsaRa.Adapter;
using NorsaRa.Services;
using ReactiveUI;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using static AndroidX.ViewPager.Widget.ViewPager;

namespace NorsaRa
{
    [Activity(Label = "BrivarenCardIssueActivity", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class BrivarenCardIssueActivity : ReactiveActivity<BrivarenCardIssueViewModel>
    {
        /// <summary>
        /// Intent extra key under which the caller passes the user number, which OnCreate copies
        /// into the view model.
        /// </summary>
        public const string INTENT_USER_NUMBER = "INTENT_USER_NUMBER";

        public Toolbar Toolbar { get; private set; }
        private BrivarenCardIssuePagerAdapter BrivarenCardIssuePagerAdapter_;
        public ViewPager ViewPager { get; private set; }
        public RadioGroup PageControl { get; private set; }
        /// <summary>
        /// One radio button per displayed page, in page order. The PageChangeListener holds this
        /// same instance, so it is cleared and refilled in place and never reassigned.
        /// </summary>
        private List<RadioButton> PageControlButtonList_;
        public RadioGroup IssueTypeGroup { get; private set; }
        /// <summary>
        /// Pages currently shown by the pager. The adapter was given this instance, and it is
        /// refilled from IssueViewList_ or ImportViewList_.
        /// </summary>
        private List<View> DisplayViewList_;
        private List<View> IssueViewList_;
        private List<View> ImportViewList_;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BrivarenCardIssueView);

            Toolbar = FindViewById<Toolbar>(Resource.Id.BrivarenCardIssueView_Toolbar);
            ViewPager = FindViewById<ViewPager>(Resource.Id.BrivarenCardIssueView_viewpager);
            PageControl = FindViewById<RadioGroup>(Resource.Id.BrivarenCardIssueView_PageControl);
            IssueTypeGroup = FindViewById<RadioGroup>(Resource.Id.BrivarenCardIssueView_IssueTypeGroup);

            var memberRegistrationService = BRIVARENStandardDIContainer.Container.GetInstance<IMemberRegistrationService>();
            ViewModel = new BrivarenCardIssueViewModel(memberRegistrationService);
            // Null if the caller did not add the extra.
            var userNumber = Intent.GetStringExtra(INTENT_USER_NUMBER);
            ViewModel.UserNumber = userNumber;

            //画面実装
            Toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            Toolbar.NavigationOnClick += (sender, e) => Finish();
            Toolbar.SetTitleTextColor(Color.White);

            ViewModel.TransitionMainStream.Subscribe(Observer.Create<System.Reactive.Unit>(_ =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    intent.AddFlags(ActivityFlags.ClearTop);
                    intent.PutExtra("isNeedReload", true);
                    StartActivity(intent);
                    ActivityAnimationService.AnimateGoTop(this);
                });
            }));
            // Application-wide state that the apply buttons read, so the anonymous-card flag is
            // checked at click time and not when the screen opens.
            var appState = AppState.GetInstance();

            // 新規カード作成画面設定（PASMO発行）
            var cardIssueView = this.LayoutInflater.Inflate(Resource.Layout.BrivarenCardIssueView_CardIssue, null);

            // 発行申し込みボタン押下処理
            cardIssueView.FindViewById(Resource.Id.ApplyView_Apply).Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    // 匿名POSSでなければ処理
                    if (!appState.IsAnonymousCard)
                    {
                        BRIVARENCardAddContext brivarenCardAddContext = new BRIVARENCardAddContext();
                        brivarenCardAddContext.AddMode = BRIVARENCardAddContext.eAddMode.Normal;
                        Intent intent = BrivarenCardAddActivity.GetTransitionIntent(this, brivarenCardAddContext);
                        this.StartActivity(intent);
                    }
                });
            };
            // The railway and bus pages repeat the standard page's handler and differ only in
            // AddMode, which BrivarenCardAddActivity later maps to the registration mode.
            var cardIssueRailwayView = this.LayoutInflater.Inflate(Resource.Layout.BrivarenCardIssueView_Railway, null);
            cardIssueRailwayView.FindViewById(Resource.Id.ApplyView_Apply).Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    if (!appState.IsAnonymousCard)
                    {
                        BRIVARENCardAddContext brivarenCardAddContext = new BRIVARENCardAddContext();
                        brivarenCardAddContext.AddMode = BRIVARENCardAddContext.eAddMode.Railway;
                        Intent intent = BrivarenCardAddActivity.GetTransitionIntent(this, brivarenCardAddContext);
                        this.StartActivity(intent);
                    }
                });
            };
            var cardIssueBusView = this.LayoutInflater.Inflate(Resource.Layout.BrivarenCardIssueView_Bus, null);
            cardIssueBusView.FindViewById(Resource.Id.ApplyView_Apply).Click += (s, e) =>
            {
                ViewModel.ExecuteTransitTask(() =>
                {
                    if (!appState.IsAnonymousCard)
                    {
                        BRIVARENCardAddContext brivarenCardAddContext = new BRIVARENCardAddContext();
                        brivarenCardAddContext.AddMode = BRIVARENCardAddContext.eAddMode.Bus;
                        Intent intent = BrivarenCardAddActivity.GetTransitionIntent(this, brivarenCardAddContext);
                        this.StartActivity(intent);
                    }
                });
            };

            // 匿名カード発行ボタン押下処理
            var cardIssueAnonymousView = this.LayoutInflater.Inflate(Resource.Layout.BrivarenCardIssueView_CardIssueAnonymous, null);
            // This guard is the reverse of the other apply buttons: only an anonymous card
            // proceeds. For any given state, either this button or the other three respond, never
            // both.
            cardIssueAnonymousView.FindViewById(Resource.Id.ApplyView_Apply).Click += async (sender, e) =>
            {
                if (appState.IsAnonymousCard)
                {
                    await ViewModel.ClickBrivarenCardIssueAnonymousCommand();
                }
            };

            // 発行
            IssueViewList_ = new List<View>();
            // The order added here is the page order in the pager and the order of the dots.
            IssueViewList_.Add(cardIssueView);
            IssueViewList_.Add(cardIssueRailwayView);
            IssueViewList_.Add(cardIssueBusView);
            IssueViewList_.Add(cardIssueAnonymousView);
            // 持ち込み申し込み
            var cardImportView = this.LayoutInflater.Inflate(Resource.Layout.BrivarenCardIssueView_CardImport, null);
            // The import list holds a single page, so its dots are hidden when it is shown.
            ImportViewList_ = new List<View>();
            ImportViewList_.Add(cardImportView);

            //ページコントロール
            PageControlButtonList_ = new List<RadioButton>();

            //ページャーリスナー
            var pageChangeListener = new PageChangeListener(ref PageControlButtonList_);
            // The listener holds the same list instance as this activity, so later refills by
            // MakePageControl_ are visible to it.
            ViewPager.AddOnPageChangeListener(pageChangeListener);
            DisplayViewList_ = new List<View>();

            //PagerAdapter
            BrivarenCardIssuePagerAdapter_ = new BrivarenCardIssuePagerAdapter(this, DisplayViewList_);
            ViewPager.Adapter = BrivarenCardIssuePagerAdapter_;

            //ラジオグループリスナー
            IssueTypeGroup.CheckedChange += (s, e) =>
            {
                // Only the two issue-type button IDs switch the content. Any other checked ID,
                // including -1 when nothing is checked, leaves the pages as they are.
                var viewID = IssueTypeGroup.CheckedRadioButtonId;
                switch (viewID)
                {
                    case Resource.Id.BrivarenCardIssueView_IssueType:
                        this.DisplayIssueView_();
                        break;
                    case Resource.Id.BrivarenCardIssueView_IssueTypeImport:
                        this.DisplayImportView_();
                        break;
                }
            };

            // The issue pages are shown first, before any CheckedChange event has fired.
            DisplayIssueView_();
        }

        /// <summary>
        /// Swaps the pager content to the four issue pages, shows the dots, tells the adapter the
        /// data changed and rebuilds the dots to match.
        /// </summary>
        private void DisplayIssueView_()
        {
            // RemoveAll with an always-true predicate empties the list but keeps the instance the
            // adapter was given.
            DisplayViewList_.RemoveAll(b => true);
            foreach (View v in IssueViewList_)
            {
                DisplayViewList_.Add(v);
            }
            PageControl.Visibility = ViewStates.Visible;
            BrivarenCardIssuePagerAdapter_.NotifyDataSetChanged();
            MakePageControl_();
        }

        private void DisplayImportView_()
        {
            DisplayViewList_.RemoveAll(b => true);
            foreach (View v in ImportViewList_)
            {
                DisplayViewList_.Add(v);
            }
            // Invisible hides the dots but keeps their space, so the layout does not shift between
            // the two modes.
            PageControl.Visibility = ViewStates.Invisible;
            BrivarenCardIssuePagerAdapter_.NotifyDataSetChanged();
            MakePageControl_();
        }

        /// <summary>
        /// Builds one non-clickable dot per displayed page, so the dots only reflect paging. For
        /// example, four issue pages give four dots with the first one checked. DisplayViewList_
        /// must not be empty, because the first button is checked without a check on the count.
        /// </summary>
        private void MakePageControl_()
        {
            PageControl.RemoveAllViews();
            PageControlButtonList_.RemoveAll(b => true);
            foreach (View v in DisplayViewList_)
            {
                LinearLayout pageControlGroup = (LinearLayout)this.LayoutInflater.Inflate(Resource.Layout.BrivarenCardIssueView_PageControl, null);
                RadioButton pageControl = pageControlGroup.FindViewById<RadioButton>(Resource.Id.BrivarenCardIssueView_PageControlButton);
                pageControl.Clickable = false;
                PageControl.AddView(pageControlGroup);
                PageControlButtonList_.Add(pageControl);
            }
            // Resets the indicator to the first page after every rebuild.
            PageControlButtonList_[0].Checked = true;
        }

        /// <summary>
        /// Pager callback that leaves exactly one dot checked: the one whose index equals the
        /// selected page.
        /// </summary>
        private class PageChangeListener : SimpleOnPageChangeListener
        {
            List<RadioButton> PageControlButtonList_;
            public PageChangeListener(ref List<RadioButton> pageControlButtonList)
            {
                this.PageControlButtonList_ = pageControlButtonList;
            }

            /// <summary>
            /// Unchecks every dot and then checks the one at position. Position stays within the
            /// dot count as long as the dots and the pages are built from the same list.
            /// </summary>
            public override void OnPageSelected(int position)
            {
                foreach (var item in PageControlButtonList_)
                {
                    item.Checked = false;
                }
                PageControlButtonList_[position].Checked = true;
            }
        }
    }
}
