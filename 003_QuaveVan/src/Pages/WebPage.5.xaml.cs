using QuaveVan.Dependency;
using QuaveVan.Extensions;
using Plugin.FirebasePushNotifications;
using static QuaveVan.Models.DorbeRioWebViewMessage;
using QuaveVan.Models;
using QuaveVan.Helpers;
using QuaveVan.Custom;
using System.Web;
using Plugin.FirebasePushNotifications.Model;
using CommunityToolkit.Mvvm.Messaging;
using QuaveVan.ViewModels;
using System.Text.Json;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Maui.Platform;
using static Android.Provider.CalendarContract;

namespace QuaveVan.Pages
{
	[QueryProperty(nameof(Route), nameof(Route))]
	public partial class WebPage : ContentPage
	{
		private sealed partial class bp
		{
			/// <summary>
			/// Returns its argument unchanged as an object; the button is neither copied nor
			/// inspected.
			/// </summary>
			private static object rm(HeaderButton button)
			{
				return button;
			}
		}
	}
}
