/*
 * Declares one async lookup keyed by an IDm string, which returns
 * BusTokutenService.GetBusTokutenResult.
 */
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    public interface IBusTokutenService
    {
        Task<BusTokutenService.GetBusTokutenResult> GetBusTokutenAsync(
            string idm);
    }
}
