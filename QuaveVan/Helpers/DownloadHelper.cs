/*
 * Fetches remote resources over HTTP, either into memory with progress reports or onto disk under
 * the app's data folder, and clears that folder. Download streams a body into a byte array sized
 * from Content-Length, using one static HttpClient. DownloadFile writes the response to
 * AppDataDirectory/app/<resource> and returns that path. DownloadString builds on DownloadFile and
 * reads the saved file back, so it also leaves a copy on disk. Unexpected exceptions go to
 * ErrorHelper.ManageException, which logs them and queues an error dialog; each method then
 * returns null.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using QuaveVan.Models;
using System.Net.Http;

namespace QuaveVan.Helpers
{
    public static class DownloadHelper
    {
        /// <summary>
        /// A single client is shared by every Download call rather than created per request.
        /// </summary>
        static readonly HttpClient httpClient = new HttpClient();

        public static void ClearAppFolder()
        {
            Logger.Instance.Debug("DownloadHelper");
            // This is the same root that DownloadFile writes into, so after this call every
            // earlier download has to be fetched again.
            String targetDir = $@"{FileSystem.AppDataDirectory}/{Constants.LOCAL_APP_FOLDER}";
            if (Directory.Exists(targetDir))
            {
                Directory.Delete(targetDir, true);
            }
        }

        public static void ClearFolderContent(string path, string excludedFile)
        {
            Logger.Instance.Debug("DownloadHelper");
            var dir = new DirectoryInfo(path);
            foreach (FileInfo file in dir.GetFiles()) 
            {
                // The names are compared as exact, case-sensitive strings, so excludedFile must be
                // a full path in the same form that FileInfo.FullName gives.
                if (file.FullName != excludedFile)
                    file.Delete(); 
            }
            // Subdirectories are removed recursively with no exclusion, even when they hold a file
            // whose name matches excludedFile.
            foreach (DirectoryInfo subDirectory in dir.GetDirectories()) 
                subDirectory.Delete(true); 
        }

        /// <summary>
        /// Returns the body as bytes, or null when no Content-Length is sent or the length is zero,
        /// when the server answers an error status, or when the request fails.
        /// </summary>
        public static async Task<byte[]> Download(string baseUrl, string resource, IProgressHandler progressHandler = null)
        {
            Logger.Instance.Debug("DownloadHelper", $"{baseUrl}/{resource}");

            try
            {
                // A (0, 0) report tells the handler that work has started before the size is
                // known.
                progressHandler?.ProgressChanged(0, 0);

                var url = $"{baseUrl}/{resource}";

                var response = await httpClient.GetAsync(url);

                // The failure branches log a warning and answer null, so an error page is never
                // taken for the download.
                if (response == null)
                {
                    Logger.Instance.Warn("DownloadHelper", "Response is null");
                    return null;
                }
                else if (!response.IsSuccessStatusCode)
                {
                    Logger.Instance.Warn("DownloadHelper", response.ReasonPhrase);
                    return null;
                }
                else if (response.Content == null)
                {
                    Logger.Instance.Warn("DownloadHelper", "Content is null");
                    return null;
                }

                byte[] bytes = null;

                // The byte array is allocated from this header, so the body must not be longer
                // than it states; a longer body makes Array.Copy throw, and the catch turns that
                // into null.
                var totalBytes = response.Content.Headers.ContentLength ?? 0;
                if (totalBytes > 0)
                {
                    progressHandler?.ProgressChanged(0, totalBytes);

                    bytes = new byte[totalBytes];
                    var buffer = new byte[4096];
                    long downloadedBytes = 0;

                    using (var stream = await response.Content.ReadAsStreamAsync())
                    {
                        int bytesRead = 0;

                        do
                        {
                            // Reads return up to 4096 bytes each. For a 10000-byte body, progress
                            // may run 4096, 8192, 10000, and the final zero-byte read reports
                            // 10000 again before the loop ends.
                            bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);

                            if (bytesRead > 0)
                            {
                                Array.Copy(buffer, 0, bytes, downloadedBytes, bytesRead);
                            }

                            downloadedBytes += bytesRead;

                            progressHandler?.ProgressChanged(downloadedBytes, totalBytes);

                            // This awaits about one millisecond after each chunk, so a body of n
                            // chunks takes at least n milliseconds to read.
                            await Task.Delay(1);
                        }
                        while (bytesRead > 0);
                    }
                }

                return bytes;
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException("DownloadHelper", ex);
            }
            return null;
        }

        public static async Task<string> DownloadFile(string baseUrl, string resource)
        {
            try
            {
                var url = $"{baseUrl}/{resource}";

                // A non-success HTTP status normally surfaces here as a WebException, which the
                // first catch logs only as a warning, with no dialog.
                using var response = (HttpWebResponse) (await WebRequest.Create(url).GetResponseAsync());

                if (response == null || response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Instance.Warn("DownloadHelper", $"{url}\n\nStatus: {response.StatusCode}\n\n{response.StatusDescription}");
                }
                else
                {
                    // The resource path is kept as given, so "js/app.js" is saved as
                    // app/js/app.js, and any missing folders are created first.
                    var filePath = $@"{FileSystem.AppDataDirectory}/{Constants.LOCAL_APP_FOLDER}/{resource}";
                    
                    string directoryName = Path.GetDirectoryName(filePath);
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }

                    // FileMode.Create replaces a file from an earlier download of the same
                    // resource.
                    using (var fs = new FileStream(filePath, FileMode.Create))
                    {
                        await response.GetResponseStream().CopyToAsync(fs);
                    }

                    return filePath;
                }
            }
            catch (WebException ex)
            {
                Logger.Instance.Warn("DownloadHelper", ex?.ToString());
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException("DownloadHelper", ex);
            }
            return null;
        }

        public static async Task<string> DownloadString(string baseUrl, string url)
        {
            try
            {
                // The url argument is passed on as the resource path relative to baseUrl, and the
                // text is read from the saved copy.
                var filePath = await DownloadFile(baseUrl, url);
                if (!string.IsNullOrEmpty(filePath))
                {
                    return File.ReadAllText(filePath);
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException("DownloadHelper", ex);
            }
            return null;
        }
    }
}
