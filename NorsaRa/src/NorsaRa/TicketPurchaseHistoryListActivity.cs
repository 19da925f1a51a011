/*
 * Shows a ticket purchase summary, with section, date and route text bound from a view model built
 * on the card list service. Tapping the connection status area opens
 * TicketPurchaseHistoryPreConfirmActivity. The screen is closed with a close icon, and its Finish
 * override plays the modal back animation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRIVAREN.ViewModels;
using NorsaRa.Services;
using NorsaRa.ViewBase;
using ReactiveUI;
using AndroidX.Core.Widget;

namespace NorsaRa
{
    [Activity(Label = "TicketPurchaseHistoryListActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketPurchaseHistoryListActivity : BrivarenReactiveActivityBase<TicketPurchaseHistoryListViewModel>
    {
        public Toolbar Toolbar { get; private set; }
        public TextView SectionText { get; private set; }
        public TextView DateText { get; private set; }
        public TextView ViaText { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_ticket_purchase_history_list);

            Toolbar         = FindViewById<Toolbar>(Resource.Id.toolbar);
            SectionText     = FindViewById<TextView>(Resource.Id.section_text);
            DateText        = FindViewById<TextView>(Resource.Id.date_text);
            ViaText         = FindViewById<TextView>(Resource.Id.via_text);

            var paramsCreator       = BRIVAREN.Dependency.BRIVARENStandardDIContainer.Container;
            var passCardListService = paramsCreator.GetInstance<IPASMOCardListService>();

            ViewModel           = new TicketPurchaseHistoryListViewModel(passCardListService);

            // A close icon rather than a back arrow, because this screen leaves with the modal
            // back animation in Finish.
            Toolbar.SetNavigationIcon(Resource.Drawable.nagvigation_close);
            Toolbar.NavigationOnClick += (sender, e) => {

                Finish();

            };

            Toolbar.SetTitleTextColor(Android.Graphics.Color.White);

            // The connection status row is found here without a field and is only used as a tap
            // target for the pre-confirm screen.
            FindViewById(Resource.Id.connection_status_layout).Click += (s, e) => {

                ViewModel.ExecuteTransitTask(()=>{

                    var intent = new Intent(this, typeof(TicketPurchaseHistoryPreConfirmActivity));
                    this.StartActivity(intent);

                });

            };

            this.OneWayBind(ViewModel, 
                vm => vm.SectionText, 
                v => v.SectionText.Text);

            this.OneWayBind(ViewModel, 
                vm => vm.DateText, 
                v => v.DateText.Text);

            this.OneWayBind(ViewModel, 
                vm => vm.ViaText, 
                v => v.ViaText.Text);

            // Uniform auto-size shrinks the section text to fit its bounds instead of wrapping or
            // cutting off long route names.
            TextViewCompat.SetAutoSizeTextTypeWithDefaults(
                SectionText, 
                TextViewCompat.AutoSizeTextTypeUniform);
        }

        /// <summary>
        /// Every close that goes through Finish, including the toolbar close icon, runs base.Finish
        /// first and then plays the modal back animation for the exit.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            ActivityAnimationService.AnimateModalBack(this);            
        }

    }

}
