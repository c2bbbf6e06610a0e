// Stand-in for the Firebase push plugin (Plugin.FirebasePushNotifications), which cannot be had on
// this machine: only the members that the app calls. Registration makes a token; the Deliver*
// methods do what Firebase does when a notification reaches the phone.
using Plugin.FirebasePushNotifications.Model;

namespace Plugin.FirebasePushNotifications
{
    public static class MauiAppBuilderExtensions
    {
        /// <summary>
        /// Returns the builder unchanged and registers nothing, unlike the plugin, which registers
        /// its services here.
        /// </summary>
        public static MauiAppBuilder UseFirebasePushNotifications(this MauiAppBuilder builder) => builder;
    }

    public class FirebasePushNotificationTokenEventArgs : EventArgs
    {
        public FirebasePushNotificationTokenEventArgs(string token) => Token = token;

        public string Token { get; }
    }

    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data) => Data = data;

        public IDictionary<string, object> Data { get; }
    }

    public interface IFirebasePushNotification
    {
        static IFirebasePushNotification Current { get; } = new FirebasePushNotificationManager();

        string Token { get; }

        event EventHandler<FirebasePushNotificationTokenEventArgs> TokenRefreshed;
        event EventHandler<FirebasePushNotificationDataEventArgs> NotificationReceived;
        event EventHandler<FirebasePushNotificationDataEventArgs> NotificationOpened;
        event EventHandler<FirebasePushNotificationDataEventArgs> NotificationAction;
        event EventHandler<FirebasePushNotificationDataEventArgs> NotificationDeleted;

        Task RegisterForPushNotificationsAsync();
    }

    public class FirebasePushNotificationManager : IFirebasePushNotification
    {
        public string Token { get; private set; }

        public event EventHandler<FirebasePushNotificationTokenEventArgs> TokenRefreshed;
        public event EventHandler<FirebasePushNotificationDataEventArgs> NotificationReceived;
        public event EventHandler<FirebasePushNotificationDataEventArgs> NotificationOpened;
        public event EventHandler<FirebasePushNotificationDataEventArgs> NotificationAction;
        public event EventHandler<FirebasePushNotificationDataEventArgs> NotificationDeleted;

        public Task RegisterForPushNotificationsAsync()
        {
            if (Token == null)
            {
                // The token is a random GUID made locally instead of one issued by Firebase.
                Token = Guid.NewGuid().ToString("N");
                TokenRefreshed?.Invoke(this, new FirebasePushNotificationTokenEventArgs(Token));
            }
            return Task.CompletedTask;
        }

        public void DeliverReceived(IDictionary<string, object> data) => NotificationReceived?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));

        public void DeliverOpened(IDictionary<string, object> data) => NotificationOpened?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));

        public void DeliverAction(IDictionary<string, object> data) => NotificationAction?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));

        public void DeliverDeleted(IDictionary<string, object> data) => NotificationDeleted?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));
    }

    public interface INotificationPermissions
    {
        static INotificationPermissions Current { get; } = new NotificationPermissions();

        Task<AuthorizationStatus> GetAuthorizationStatusAsync();

        Task<bool> RequestPermissionAsync();
    }

    /// <summary>The user's answer to the permission prompt is yes.</summary>
    public class NotificationPermissions : INotificationPermissions
    {
        AuthorizationStatus status = AuthorizationStatus.NotDetermined;

        public Task<AuthorizationStatus> GetAuthorizationStatusAsync() => Task.FromResult(status);

        public Task<bool> RequestPermissionAsync()
        {
            // Always grants without prompting, while the plugin shows the system permission
            // prompt.
            status = AuthorizationStatus.Granted;
            return Task.FromResult(true);
        }
    }
}

namespace Plugin.FirebasePushNotifications.Model
{
    public enum AuthorizationStatus
    {
        NotDetermined,
        Denied,
        Granted
    }
}
