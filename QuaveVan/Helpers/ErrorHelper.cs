/*
 * Reports an exception in two steps: it writes a log entry with the caller's member, file and
 * line, then queues a dialog on the main thread. The dialog shows a generic error, and the full
 * exception text follows when DisplayConfirm returns true. A call with a string argument binds to
 * the string overload, and any other sender uses the object overload. The Caller attributes fill
 * in the location with no work from the caller.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveVan.Models;

namespace QuaveVan.Helpers
{
    public static class ErrorHelper
    {
        public static void ManageException(object sender, Exception ex, string message = null, Action callback = null, [CallerMemberName]string methodName = "", [CallerFilePath]string filename = "", [CallerLineNumber]int lineNumber = 0)
        {
            Logger.Instance.Debug("ErrorHelper");
            try
            {
                // With a debugger attached, the entry is logged at debug level instead of as an
                // error.
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    Logger.Instance.Debug(sender, ex, methodName, filename, lineNumber);
                }
                else
                {
                    Logger.Instance.Error(sender, ex, methodName, filename, lineNumber);
                }
                
                // BeginInvokeOnMainThread returns at once, so the method never waits for the
                // dialog, and the surrounding catch covers only the logging and the queuing, not
                // the dialog itself.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    if (await UIHelper.DisplayConfirm(Resources.AppResources.GenericError, Resources.AppResources.Error, Resources.AppResources.Details, Resources.AppResources.Ok))
                    {
                        await UIHelper.DisplayAlert(ex.ToString(), Resources.AppResources.Details);
                    }
                });
            }
            catch (Exception e)
            {
                Logger.Instance.Error("ErrorHelper", e);
            }
        }

        /// <summary>
        /// This overload always logs at error level, whether or not a debugger is attached.
        /// </summary>
        public static void ManageException(string className, Exception ex, string message = null, Action callback = null, [CallerMemberName]string methodName = "", [CallerFilePath]string filename = "", [CallerLineNumber]int lineNumber = 0)
        {
            Logger.Instance.Debug("ErrorHelper");
            try
            {
                Logger.Instance.Error(className, ex, methodName, filename, lineNumber);
                
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    if (await UIHelper.DisplayConfirm(Resources.AppResources.GenericError, Resources.AppResources.Error, Resources.AppResources.Details, Resources.AppResources.Ok))
                    {
                        await UIHelper.DisplayAlert(ex.ToString(), Resources.AppResources.Details);
                    }
                });
            }
            catch (Exception e)
            {
                Logger.Instance.Error("ErrorHelper", e);
            }
        }
    }
}
