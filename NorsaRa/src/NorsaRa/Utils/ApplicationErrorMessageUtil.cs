/*
 * Looks up a localized string resource named by joining a fixed prefix with the error code's raw
 * value, resolving it by name at runtime in the app's own package and throwing ArgumentException
 * when no such resource exists.
 */
using System;
using Android.Content;
using Android.Views;
using BRIVAREN.Constants;

namespace NorsaRa.Utils
{
    public static class ApplicationErrorMessageUtil
    {
        public static string GetErrorMessage(ApplicationErrorCode errorCode)
        {
            var resourceName = "ApplicationError_" + errorCode.RawValue();
            var resId = Android.App.Application.Context.Resources.GetIdentifier(resourceName, "string", Android.App.Application.Context.ApplicationInfo.PackageName);
            if (resId == 0)
            {
                throw new ArgumentException("no resource " + resourceName);
            }
            return Android.App.Application.Context.GetString(resId);
        }
    }
}
