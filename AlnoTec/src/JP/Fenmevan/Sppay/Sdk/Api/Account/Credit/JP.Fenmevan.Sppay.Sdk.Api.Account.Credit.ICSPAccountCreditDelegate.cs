/*
 * Binds a Java callback interface used in credit-account flows. Java invokes showWebPage or
 * dismissWebPage with an Intent, and the runtime dispatches each call through the named invoker
 * and handler to the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;

namespace JP.Fenmevan.Sppay.Sdk.Api.Account.Credit {
	[Register ("jp/cafis/sppay/sdk/api/account/credit/CSPAccountCreditDelegate", "", "JP.Cafis.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegateInvoker")]
	public interface ICSPAccountCreditDelegate : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The JNI signature (Landroid/content/Intent;)V means the method takes one Intent and
		/// returns nothing.
		/// </summary>
		[Register ("dismissWebPage", "(Landroid/content/Intent;)V", "GetDismissWebPage_Landroid_content_Intent_Handler:JP.Cafis.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegateInvoker, AlnoTec")]
		void DismissWebPage (global::Android.Content.Intent p0);

		[Register ("showWebPage", "(Landroid/content/Intent;)V", "GetShowWebPage_Landroid_content_Intent_Handler:JP.Cafis.Sppay.Sdk.Api.Account.Credit.ICSPAccountCreditDelegateInvoker, AlnoTec")]
		void ShowWebPage (global::Android.Content.Intent p0);

	}
}
