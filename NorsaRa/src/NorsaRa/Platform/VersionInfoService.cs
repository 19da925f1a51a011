/*
 * Reports the Android OS release, device model and the app's version name read from the package
 * manager.
 */
using Android.OS;
using Android.Content.PM;
using BRIVAREN.Services;
using Android.App;

namespace NorsaRa.Platform
{
    public class VersionInfoService : IVersionInfoService
    {
        public string OSVersion => Build.VERSION.Release;

        public string Model => Build.Model;

        public string BuildVersion
        {
            get
            {
                var context = Application.Context;
                var packageName = context.PackageName;
                PackageInfo info;
                // API 33 (Tiramisu) and later use the PackageInfoFlags overload, older versions
                // the int-flag overload; both request flags 0.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                {
                    info = context.PackageManager.GetPackageInfo(packageName, PackageManager.PackageInfoFlags.Of(0));
                }
                else
                {
                    info = context.PackageManager.GetPackageInfo(packageName, 0);
                }
                return info.VersionName;
            }
        }
    }
}
