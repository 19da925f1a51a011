/*
 * Holds the hub name and the listen connection string that NotificationClient passes to
 * NotificationHub.
 */
namespace NorsaRa.Platform.Push
{
    internal static class Constants
    {
        public const string ListenConnectionString = "Endpoint=sb://notificationhubns.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<SHARED_ACCESS_KEY>";

        public const string NotificationHubName = "MobileICTicketNotificationHub";
    }
}
