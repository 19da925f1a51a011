/*
 * Reports the app's private cache folder as an absolute path, read from the application context on
 * each access.
 */
using Android.App;
using Android.Content;
using LanneTia.Security;
using Android.OS;

namespace LordeLor.Droid {
  public class SpecialFolderPathService : ISpecialFolderPathService {
    public string CacheFolderPath {
      get {
        Context context = Application.Context;
        return context.CacheDir.AbsolutePath;
      }
    }
  }
}
