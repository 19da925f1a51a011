/*
 * Registered with the Xamarin.Forms DependencyService by the assembly attribute; it returns the
 * absolute path of the app's cache directory.
 */
using Application = Android.App.Application;

[assembly: Xamarin.Forms.Dependency(typeof(LordeLor.SpecialFolderPathService))]
namespace LordeLor
{
    public class SpecialFolderPathService : ISpecialFolderPathService
    {
        public string CacheFolderPath => Application.Context.CacheDir!.AbsolutePath;
    }
}
