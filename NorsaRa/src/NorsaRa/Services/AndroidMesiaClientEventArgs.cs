/*
 * Immutable record of one Mesia client event, delivered through the event source to its
 * subscribers.
 */
using BRIVAREN;
using BRIVAREN.Response;
using LordeLor;

namespace NorsaRa.Services
{
    public sealed class AndroidMesiaClientEventArgs
    {
        public eAndroidMesiaClientEvent Result { get; }

        public TargetDataContents DataContents { get; }

        public MesiaException Error { get; }

        /// <summary>
        /// Only the result kind is required; content and error default to null when an event
        /// carries neither.
        /// </summary>
        public AndroidMesiaClientEventArgs(eAndroidMesiaClientEvent result, TargetDataContents dataContents = null, MesiaException error = null)
        {
            Result = result;
            DataContents = dataContents;
            Error = error;
        }
    }
}
