/*
 * Forwards dependency lookups to Xamarin.Forms' DependencyService, returning the shared global
 * instance unless another fetch target is passed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace LordeLor
{
    public class XamarinFormsDependencyService : ICustomDependencyService
    {
        public T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            return DependencyService.Get<T>(fetchTarget);
        }
    }
}
