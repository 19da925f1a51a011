/*
 * Managed binding for the Java callback interface of instant-account flows. It has the same two
 * Intent callbacks as the credit delegate, and each is routed to its handler on the instant
 * invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Instant {
	[Register ("jp/cafis/sppay/sdk/api/account/instant/CSPAccountInstantDelegate", "", "JP.Cafis.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantDelegateInvoker")]
	public interface ICSPAccountInstantDelegate : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The handler string names the invoker method that marshals Java calls into managed code,
		/// so renaming it breaks dispatch.
		/// </summary>
		[Register ("dismissWebPage", "(Landroid/content/Intent;)V", "GetDismissWebPage_Landroid_content_Intent_Handler:JP.Cafis.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantDelegateInvoker, AlnoTec")]
		void DismissWebPage (global::Android.Content.Intent p0);

		[Register ("showWebPage", "(Landroid/content/Intent;)V", "GetShowWebPage_Landroid_content_Intent_Handler:JP.Cafis.Sppay.Sdk.Api.Account.Instant.ICSPAccountInstantDelegateInvoker, AlnoTec")]
		void ShowWebPage (global::Android.Content.Intent p0);

	}
}
