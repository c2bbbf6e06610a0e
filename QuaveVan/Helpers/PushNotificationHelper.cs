/*
 * Connects Firebase push events to the app's web page. Received, opened and action events hand the
 * payload's Data to NotifyCurrentWebPage, while token refresh and delete events are only logged.
 * NotifyCurrentWebPage delivers straight to the visible WebPage's view model when the page chain
 * is ready. Otherwise it stores the serialized payload in Notifications, keyed by its hash, and
 * NotifyQueuedNotifications later replays that store through the same method. Notifications is
 * shared static state guarded by syncLock. In a development configuration each step also shows an
 * alert posted to the main thread.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using QuaveVan.Models;
using QuaveVan.Pages;
using Newtonsoft.Json;
using Plugin.FirebasePushNotifications;
using System;
using System.Collections.Generic;

namespace QuaveVan.Helpers
{
    public static class PushNotificationHelper
    {
        /// <summary>
        /// Guards Notifications; it is held both while one payload is enqueued and for the whole
        /// replay.
        /// </summary>
        private static readonly object syncLock = new object();

        public static string Token
        {
            get { return IFirebasePushNotification.Current.Token; }
        }

        public static Dictionary<string, object> Notifications = new Dictionary<string, object>();

        /// <summary>
        /// Each call adds another handler to every event, so calling it twice makes each push get
        /// logged and delivered twice.
        /// </summary>
        public static void InitCrossFirebaseEventHandlers()
        {
            Logger.Instance.Debug("PushNotificationHelper");

            IFirebasePushNotification.Current.TokenRefreshed += (s, p) => {
                Logger.Instance.Debug("PushNotificationHelper", "OnTokenRefresh: " + p.Token);
                
                // INFORM USER
                if (Configuration.Instance.IsDevelopment)
                    MainThread.BeginInvokeOnMainThread(async () => { await UIHelper.DisplayAlert(p.Token, "PUSH token refreshed"); });
            };

            // REGISTER PUSH RECEIVED: APP RUNNING
            IFirebasePushNotification.Current.NotificationReceived += (s, p) => {
                // The whole event argument is serialized for the log and the alert, but only
                // p.Data is forwarded.
                var json = JsonConvert.SerializeObject(p);

                Logger.Instance.Debug("PushNotificationHelper", "OnNotificationReceived: " + json);

                // INFORM USER
                if (Configuration.Instance.IsDevelopment)
                    MainThread.BeginInvokeOnMainThread(async () => { await UIHelper.DisplayAlert(json, "PUSH received"); });

                NotifyCurrentWebPage(p.Data);
            };

            // REGISTER PUSH OPENED: APP IN BACKGROUND
            IFirebasePushNotification.Current.NotificationOpened += (s, p) => {
                var json = JsonConvert.SerializeObject(p);

                Logger.Instance.Debug("PushNotificationHelper", "OnNotificationOpened: " + json);

                // INFORM USER
                if (Configuration.Instance.IsDevelopment)
                    MainThread.BeginInvokeOnMainThread(async () => { await UIHelper.DisplayAlert(json, "PUSH opened"); });

                NotifyCurrentWebPage(p.Data);
            };

            // REGISTER PUSH ACTION
            IFirebasePushNotification.Current.NotificationAction += (s, p) => {
                var json = JsonConvert.SerializeObject(p);

                Logger.Instance.Debug("PushNotificationHelper", "OnNotificationAction: " + json);
                
                // INFORM USER
                if (Configuration.Instance.IsDevelopment)
                    MainThread.BeginInvokeOnMainThread(async () => { await UIHelper.DisplayAlert(json, "PUSH action"); });

                NotifyCurrentWebPage(p.Data);
            };

            // REGISTER PUSH DELETED
            IFirebasePushNotification.Current.NotificationDeleted += (s, p) =>
            {
                var json = JsonConvert.SerializeObject(p);

                Logger.Instance.Debug("PushNotificationHelper", "OnNotificationDeleted: " + json);

                // INFORM USER
                if (Configuration.Instance.IsDevelopment)
                    MainThread.BeginInvokeOnMainThread(async () => { await UIHelper.DisplayAlert(json, "PUSH deleted"); });
            };
        }

        public static void NotifyCurrentWebPage(object notification)
        {
            Logger.Instance.Debug("PushNotificationHelper");

            try
            {
                // Delivery needs all of these in turn: MainPage is a MainPage with a ready view
                // model, its CurrentPage is a NavigationPage, and that page's top page is a
                // WebPage with a ready view model. Failing any one falls through to the queue.
                if (Application.Current?.MainPage is MainPage mainPage)
                {
                    Logger.Instance.Debug("PushNotificationHelper", "Application.Current.MainPage is MainPage");
                    if (mainPage.ViewModel != null && mainPage.ViewModel.IsWebAppReady)
                    {
                        Logger.Instance.Debug("PushNotificationHelper", "mainPage.ViewModel.IsWebAppReady");
                        var navigationPage = mainPage.CurrentPage as NavigationPage;
                        if (navigationPage != null)
                        {
                            Logger.Instance.Debug("PushNotificationHelper", "navigationPage != null");
                            var webPage = navigationPage.CurrentPage as WebPage;
                            if (webPage != null && webPage.ViewModel != null && webPage.ViewModel.IsWebAppReady)
                            {
                                Logger.Instance.Debug("PushNotificationHelper", "webPage.ViewModel.IsWebAppReady");
                                // Delivery is posted to the main thread, and the method returns
                                // without waiting for it.
                                MainThread.BeginInvokeOnMainThread(async () =>
                                {
                                    await webPage.ViewModel.PushNotificationReceived(notification);
                                });
                                return;
                            }
                        }
                    }
                }

                // The queue stores JSON text, not the object, so a replayed payload reaches the
                // web page as a dictionary deserialized from that text.
                var json = JsonConvert.SerializeObject(notification);

                Logger.Instance.Debug("PushNotificationHelper", "Enqueue notification: " + json);

                // INFORM USER
                if (Configuration.Instance.IsDevelopment)
                    MainThread.BeginInvokeOnMainThread(async () => { await UIHelper.DisplayAlert(json, "PUSH enqueue"); });

                // Identical payloads hash to the same key, so a duplicate is kept once. The
                // ContainsKey check also stops Dictionary.Add from throwing on an existing key.
                var hash = CryptoHelper.Hash(json);
                lock (syncLock)
                {
                    if (!Notifications.ContainsKey(hash))
                    {
                        Notifications.Add(hash, json);
                    }
                }

            } catch (Exception ex) {
                // Errors go to ErrorHelper instead of escaping into the push event handler that
                // called this method.
                ErrorHelper.ManageException("PushNotificationHelper", ex);
            }
        }

        public static void NotifyQueuedNotifications()
        {
            // NotifyCurrentWebPage takes syncLock again on this thread, which a C# lock allows, so
            // items that still cannot be delivered are queued from inside this loop. Other threads
            // cannot enqueue until the replay ends.
            lock (syncLock)
            {
                Logger.Instance.Debug("PushNotificationHelper");

                // The queue is emptied before the replay, so a payload that still cannot be
                // delivered is queued again by NotifyCurrentWebPage.
                var queued = new List<object>(Notifications.Values);
                Notifications.Clear();

                // The cast to string holds because the only values added in NotifyCurrentWebPage
                // are JSON strings.
                foreach (string json in queued)
                {
                    Logger.Instance.Debug("PushNotificationHelper", "Dequeue notification: " + json);

                    // INFORM USER
                    if (Configuration.Instance.IsDevelopment)
                        MainThread.BeginInvokeOnMainThread(async () => { await UIHelper.DisplayAlert(json, "PUSH dequeue"); });

                    // Each item goes through the same readiness checks as a live push; if they
                    // fail, it is queued again.
                    NotifyCurrentWebPage(JsonConvert.DeserializeObject<Dictionary<string, object>>(json));
                }
            }
        }
    }
}
