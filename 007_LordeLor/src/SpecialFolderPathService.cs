using Application = Android.App.Application;

namespace LordeLor
{
    public class SpecialFolderPathService : ISpecialFolderPathService
    {
        /// <summary>
        /// Throws if the cache directory is null.
        /// </summary>
        public string CacheFolderPath => Application.Context.CacheDir!.AbsolutePath;
    }
}
