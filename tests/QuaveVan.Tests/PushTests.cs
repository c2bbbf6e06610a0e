/*
 * Delivers push notifications through the Firebase plugin's manager and checks where they end up.
 * They go to the home tab's web app when it is shown and ready, or into PushNotificationHelper's
 * static queue until it is. The queue is static and outlives each test, so the constructor empties
 * it first. The page helpers ShowMainPage, Tab, Call and Calls come from the TestWebApp base.
 */
using Plugin.FirebasePushNotifications;
using QuaveVan.Helpers;
using QuaveVan.Models;

namespace QuaveVan.Tests;

[Collection("Phone")]
public class PushTests : TestWebApp
{
    /// <summary>
    /// The cast exposes the Deliver methods that raise each push event in the app.
    /// </summary>
    static FirebasePushNotificationManager Firebase => (FirebasePushNotificationManager)IFirebasePushNotification.Current;

    static Dictionary<string, object> Notification(string id) => new() { ["id"] = id, ["title"] = "Sale" };

    public PushTests(PhoneFixture phone) : base(phone) => PushNotificationHelper.Notifications.Clear();

    [Fact]
    public async Task NotificationsReachTheShownReadyWebPage()
    {
        await ShowMainPage();
        await phone.Run(() => Firebase.DeliverReceived(Notification("1")));
        await phone.Run(() => Firebase.DeliverOpened(Notification("2")));
        await phone.Run(() => Firebase.DeliverAction(Notification("3")));
        await phone.Run(() => Firebase.DeliverDeleted(Notification("4")));
        // Received, opened and action events reach the home tab as PushNotificationReceived calls
        // carrying the payload as JSON. Deleted does not, and the second tab receives nothing.
        Assert.Equal(new[] { 1, 2, 3 }.Select(id => "PushNotificationReceived {\"id\":\"" + id + "\",\"title\":\"Sale\"}"), await Calls(Tab(0)));
        Assert.Empty(await Calls(Tab(1)));
        Assert.Empty(PushNotificationHelper.Notifications);
    }

    [Fact]
    public async Task NotificationsAreQueuedOnceUntilTheHomeTabIsReady()
    {
        await phone.Show(() => new ContentPage());
        await phone.Run(() => Firebase.DeliverReceived(Notification("1")));
        await phone.Run(() => Firebase.DeliverOpened(Notification("1")));
        await phone.Run(() => Firebase.DeliverReceived(Notification("2")));
        // Id 1 arrives twice, received and then opened, yet the queue holds two entries, so an id
        // is queued only once.
        Assert.Equal(2, PushNotificationHelper.Notifications.Count);
        // A replay while no web page is ready keeps the queue.
        await phone.Run(PushNotificationHelper.NotifyQueuedNotifications);
        Assert.Equal(2, PushNotificationHelper.Notifications.Count);

        await ShowMainPage();
        // Showing MainPage replays the queue in order to the home tab and empties it.
        Assert.Equal(new[] { "1", "2" }.Select(id => "PushNotificationReceived {\"id\":\"" + id + "\",\"title\":\"Sale\"}"), await Calls(Tab(0)));
        Assert.Empty(PushNotificationHelper.Notifications);
    }

    [Fact]
    public async Task DevelopmentModeShowsEachPushEvent()
    {
        await ShowMainPage();
        Configuration.Instance.IsDevelopment = true;
        try
        {
            var shown = phone.Phone.Dialogs.Count;
            await phone.Run(() => Firebase.DeliverReceived(Notification("1")));
            await phone.Run(() => Firebase.DeliverDeleted(Notification("2")));
            await phone.Run(() => { });
            // Only the dialog title before the first colon is compared, since the rest holds the
            // payload.
            Assert.Equal(new[] { "PUSH received", "PUSH deleted" }, phone.Phone.Dialogs.Skip(shown).Select(dialog => dialog.Split(':')[0]));
        }
        finally
        {
            Configuration.Instance.IsDevelopment = false;
        }
    }

    [Fact]
    public async Task GetPushInfoCarriesTheTokenAndTheDevice()
    {
        await ShowMainPage();
        var info = (await Call(Tab(0), "GetPushInfo"))["result"];
        Assert.Equal(IFirebasePushNotification.Current.Token, (string)info["token"]);
        Assert.NotNull((string)info["token"]);
        // Brand, platform and deviceId are the values the fixture's device reports. The token must
        // be the one the plugin registered.
        Assert.Equal("ANDROID", (string)info["brand"]);
        Assert.Equal("Android", (string)info["platform"]);
        Assert.Equal(DeviceInfo.Model, (string)info["model"]);
        Assert.Equal(Environment.MachineName, (string)info["deviceId"]);
    }
}
