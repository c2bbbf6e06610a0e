/*
 * Collects a push token together with details of the current device for JSON serialization. The
 * parameterless constructor fills the device fields from DeviceInfo and from an IDeviceService
 * found through DependencyService, and the token constructor chains to it.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using QuaveVan.Dependency;
using Newtonsoft.Json;

using QuaveVan.Models;

namespace QuaveVan.Models
{
    public class PushInfo
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        /// <summary>
        /// The device properties are get-only and set only in the constructor, so their values
        /// always describe the device running the code, even after deserialization runs the
        /// parameterless constructor.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; }

        [JsonProperty("brand")]
        public string Brand { get; }

        [JsonProperty("version")]
        public string Version { get; }

        [JsonProperty("model")]
        public string Model { get; }

        [JsonProperty("platform")]
        public string Platform { get; }

        [JsonProperty("deviceId")]
        public string DeviceId { get; }

        public PushInfo()
        {
            Name = DeviceInfo.Name;
            Version = DeviceInfo.VersionString;
            Model = DeviceInfo.Model;
            Platform = DeviceInfo.Platform.ToString();
            DeviceId = DependencyService.Get<IDeviceService>().GetDeviceId();

            // Brand stays null on platforms other than iOS and Android.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                Brand = Constants.PUSH_APPLE;
            }
            else if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                Brand = Constants.PUSH_ANDROID;
            }
        }

        public PushInfo(string token) : this()
        {
            Token = token;
        }
    }
}
