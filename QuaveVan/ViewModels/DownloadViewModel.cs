/*
 * Drives the download screen. It fetches the web app either as one zip archive or as a list of
 * individual files, stores it under FileSystem.AppDataDirectory, and rewrites the downloaded index
 * HTML so it loads from the local folder. The view model passes itself to DownloadHelper as the
 * progress handler, so ProgressChanged updates ProgressValue, which in turn refreshes the
 * percentage text. Both download methods return the local index path, or null when no index was
 * obtained or an exception occurred.
 */
using QuaveVan.Helpers;
using QuaveVan.Models;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using System;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace QuaveVan.ViewModels
{
    public class DownloadViewModel : BaseViewModel, IProgressHandler
    {
        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Variables
        // ------------------------------------------------------------------------------------------------------------------------------------
        double _progressValue = 0;

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Properties
        // ------------------------------------------------------------------------------------------------------------------------------------
        public double ProgressValue
        {
            get { return _progressValue; }
            set
            {
                // ProgressAsString is derived from this value, so it is re-announced on every set,
                // even when SetProperty found no change.
                SetProperty(ref _progressValue, value);
                OnPropertyChanged(nameof(ProgressAsString));
            }
        }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- ReadOnly
        // ------------------------------------------------------------------------------------------------------------------------------------
        public string ProgressAsString { get { return $"{ProgressValue * 100:0.00}%"; } }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Constructors
        // ------------------------------------------------------------------------------------------------------------------------------------
        public DownloadViewModel() : base()
        {
            Logger.Instance.Debug(this);
        }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Methods
        // ------------------------------------------------------------------------------------------------------------------------------------
        #region Methods

        public void ProgressChanged(long current, long total, string message = null)
        {
            // Turns a byte count into a 0 to 1 fraction: 512 of 2048 gives 0.25, shown as
            // "25.00%". A zero or negative total yields 0 instead of a division by zero.
            if (total > 0)
            {
                ProgressValue = (double)current / total;
            }
            else
            {
                ProgressValue = 0;
            }
        }

        public async Task<string> DownloadAppZip()
        {
            Logger.Instance.Debug(this);

            try
            {
                string url = Configuration.Instance.Url;
                string[] split = url.Split('/');
                string dirName = split[split.Length - 1];
                string rootUrl = url.Substring(0, url.Length - dirName.Length - 1);

                string zipFileName = dirName + Constants.ZIP_EXT;
                // This view model is given to DownloadHelper as the progress handler for the zip
                // transfer.
                byte[] bytes = await DownloadHelper.Download(rootUrl, zipFileName, this);

                string pathToDest = $"{FileSystem.AppDataDirectory}/{zipFileName}";
                File.WriteAllBytes(pathToDest, bytes);

                //Check directory app
                string pathToTargetDir = $"{FileSystem.AppDataDirectory}/{dirName}";
                // Old copies are removed first because ZipFile.ExtractToDirectory without an
                // overwrite flag throws when a file it would write already exists. The folder
                // named by Constants.MACOSX_FOLDER is cleared for the same reason.
                if (Directory.Exists(pathToTargetDir)) Directory.Delete(pathToTargetDir, true);
                string pathToMAC = $"{FileSystem.AppDataDirectory}/{Constants.MACOSX_FOLDER}";
                if (Directory.Exists(pathToMAC)) Directory.Delete(pathToMAC, true);

                // Unzip file
                ZipFile.ExtractToDirectory(pathToDest, FileSystem.AppDataDirectory);

                // Remove unzipped file   
                File.Delete(pathToDest);

                //base replace
                string indexFilePath = $"{FileSystem.AppDataDirectory}/{dirName}/{Constants.INDEX_HTML}";
                // Expects the archive to hold a folder named like the URL's last segment,
                // containing Constants.INDEX_HTML. Otherwise ReadAllText throws and the method
                // returns null.
                string content = File.ReadAllText(indexFilePath);
                // The base tag becomes <base href="./"/>. Relative links then resolve inside the
                // local folder.
                content = Regex.Replace(content, "<base href=[^>]*>", "<base href=\"./\"/>");
                if (Device.RuntimePlatform == Device.Android)
                {
                    // On Android, module script tags are rewritten as plain scripts. DownloadFiles
                    // repeats the same rewrite.
                    content = content.Replace("type=\"module\"", "type=\"text/javascript\"");
                }

                File.WriteAllText(indexFilePath, content);


                return indexFilePath;
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
                return null;
            }
        }

        public async Task<string> DownloadFiles()
        {
            Logger.Instance.Debug(this);
            try
            {
                ProgressValue = 0;

                string indexPath = null;
                string filesString = await DownloadHelper.DownloadString(Configuration.Instance.Url, Constants.FILES);
                // When DownloadString returns null, the app folder is not cleared and null is
                // returned.
                if (filesString != null)
                {
                    DownloadHelper.ClearAppFolder();

                    // The list holds one relative path per line. Trim strips CRLF endings, and
                    // blank lines, such as the one after a final newline, are skipped.
                    string[] files = filesString.Split('\n');
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Progress is set before each file, so with 4 lines it reads 0, 0.25, 0.5
                        // and 0.75, and it never reaches 1 inside the loop.
                        ProgressValue = (double)i / files.Length;
                        string file = files[i].Trim(' ', '\n', '\r');
                        if (string.IsNullOrEmpty(file))
                        {
                            continue;
                        }
                        string path = await DownloadHelper.DownloadFile(Configuration.Instance.Url, file);
                        // The index file is matched case-insensitively, and it is rewritten only
                        // if it was actually saved. If no line names it, the method returns null.
                        if (!string.IsNullOrEmpty(path) && file.ToLower().Equals(Constants.INDEX_HTML.ToLower()))
                        {
                            indexPath = path;
                            string content = File.ReadAllText(path);
                            content = Regex.Replace(content, "<base href=[^>]*>", "<base href=\"./\"/>");
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                content = content.Replace("type=\"module\"", "type=\"text/javascript\"");
                            }
                            File.WriteAllText(path, content);
                        }
                    }
                }

                return indexPath;
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
                return null;
            }
        }
        #endregion
    }
}
