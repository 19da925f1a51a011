using NorsaRa.Platform;
using LordeLor;

namespace NorsaRa.Services
{
    /// <summary>
    /// MesiaClientサービス
    /// </summary>
    public interface IAndroidMesiaClientService
    {
        /// <summary>
        /// MesiaClient
        /// </summary>
        AndroidMesiaClient MesiaClient { get; }

        /// <summary>
        /// MesiaClientのコールバック
        /// </summary>
        AndroidMesiaClientCallback MesiaClientCallback { get; }
    }
}
