/*
 * Wraps NLog behind a lazily created singleton whose level methods take either a sender object or
 * a logger name, plus the caller's member name and line number filled in by the compiler. Each
 * object overload turns the sender into its namespace-qualified type name and forwards to the
 * matching string overload. The string overload fetches the NLog logger of that name and writes a
 * line built by GetMessage. MemoryUsage keeps one running total shared by all callers.
 * ConfigureLogger picks an embedded XML config by platform and installs it; messages logged before
 * it runs use whatever configuration NLog already has.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using QuaveVan.Models;
using NLog;
using NLog.Common;
using NLog.Config;
using NLog.Targets;
using System.Diagnostics;
using System.Resources;
using System.IO;
using System.Xml;
using QuaveVan.Pages;

namespace QuaveVan.Helpers
{
    public class Logger
    {
        /// <summary>
        /// These are names of embedded resources, not file paths; ConfigureLogger opens the one for
        /// the current platform and also passes it as the configuration's file name.
        /// </summary>
        public static readonly string NLOG_CONFIG_PATH_IOS = "NLog.iOS.config";
        public static readonly string NLOG_CONFIG_PATH_ANDROID = "NLog.Android.config";

        /// <summary>
        /// Holds the managed memory total from the previous MemoryUsage call on this instance; it
        /// starts at 0, so the first report's DIFF equals its USED value.
        /// </summary>
        protected long prevMemoryUsage;

        /// <summary>
        /// This tag is handed to GetMessage with each message, but the base formatting leaves it
        /// out of the text, so the NLog method called decides the real level.
        /// </summary>
        protected enum LoggerLevels
        {
            INFO = 0,
            DEBUG = 1,
            WARN = 2,
            ERROR = 3
        }

        private static Logger _instance = null;

        public static Logger Instance
        {
            get { return _instance ?? (_instance = new Logger()); }
        }

        /// <summary>
        /// A string literal as the first argument binds to the string overload below. So
        /// Debug("PushNotificationHelper") logs under that name, not under System.String.
        /// </summary>
        public void Debug(object sender, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            Debug(GetClassName(sender), message, methodName, filename, lineNumber);
        }

        public void Debug(string className, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            var logger = GetLogger(className);

            logger.Debug(GetMessage(methodName, lineNumber, message, className, LoggerLevels.DEBUG));
        }

        public void Debug(object sender, Exception ex, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            Debug(GetClassName(sender), ex, methodName, filename, lineNumber);
        }

        public void Debug(string className, Exception ex, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            var logger = GetLogger(className);

            // The exception's full ToString() text, stack trace included, goes into the message as
            // well as being attached to the log event.
            logger.Debug(ex, GetMessage(methodName, lineNumber, ex.ToString(), className, LoggerLevels.DEBUG));
        }

        public void Error(object sender, Exception ex, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            Error(GetClassName(sender), ex, methodName, filename, lineNumber);
        }

        public void Error(string className, Exception ex, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            var logger = GetLogger(className);

            // Only ex.Message goes into the text; the stack trace reaches NLog through the
            // attached exception object.
            logger.Error(ex, GetMessage(methodName, lineNumber, ex.Message, className, LoggerLevels.ERROR));
        }

        public void Error(object sender, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            Error(GetClassName(sender), message, methodName, filename, lineNumber);
        }

        public void Error(string className, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            var logger = GetLogger(className);

            logger.Error(GetMessage(methodName, lineNumber, message, className, LoggerLevels.ERROR));
        }

        public void Warn(object sender, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            Warn(GetClassName(sender), message, methodName, filename, lineNumber);
        }

        public void Warn(string className, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            var logger = GetLogger(className);

            logger.Warn(GetMessage(methodName, lineNumber, message, className, LoggerLevels.WARN));
        }

        public void Info(object sender, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            Info(GetClassName(sender), message, methodName, filename, lineNumber);
        }

        public void Info(string className, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            var logger = GetLogger(className);

            logger.Info(GetMessage(methodName, lineNumber, message, className, LoggerLevels.INFO));
        }

        public void Trace(object sender, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            Trace(GetClassName(sender), message, methodName, filename, lineNumber);
        }

        public void Trace(string className, string message = null, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            var logger = GetLogger(className);

            logger.Trace(GetMessage(methodName, lineNumber, message, className, LoggerLevels.INFO));
        }

        public void MemoryUsage(object sender, [CallerMemberName] string methodName = "", [CallerFilePath] string filename = "", [CallerLineNumber] int lineNumber = 0)
        {
            long memoryUsage = GC.GetTotalMemory(false);
            // Example: a previous reading of 1,200,000 and a current one of 1,500,000 gives "USED:
            // 1,500,000 bytes, DIFF: 300,000 bytes" in an English culture. DIFF goes negative
            // after a collection frees memory. Passing false measures without forcing a
            // collection.
            Debug(sender, $"Memory: USED: {memoryUsage:#,##0} bytes, DIFF: {(memoryUsage - prevMemoryUsage):#,##0} bytes", methodName, filename, lineNumber);
            prevMemoryUsage = memoryUsage;
        }

        NLog.Logger GetLogger(string name)
        {
            // NLog returns the same logger for the same name, so config rules match on the
            // qualified names from GetClassName or on the literal names callers pass.
            return LogManager.GetLogger(name);
        }

        protected virtual string GetMessage(string methodName, int lineNumber, string message, string className, LoggerLevels level)
        {
            if (string.IsNullOrEmpty(message))
            {
                if (lineNumber != 0)
                    return $"{methodName} ({lineNumber})";
                else
                    return $"{methodName}";
            }

            if (lineNumber != 0)
                return $"{methodName} ({lineNumber}): {message}";
            else
                return $"{methodName}: {message}";
        }

        /// <summary>
        /// sender must not be null. The result is the namespace-qualified type name, e.g.
        /// "QuaveVan.Pages.MainPage", which NLog rules match against. A generic type keeps its
        /// arity suffix, such as "List`1".
        /// </summary>
        protected string GetClassName(object sender)
        {
            var type = sender.GetType();

            return $"{type.Namespace}.{type.Name}";
        }

        public static void ConfigureLogger()
        {
            // On any platform other than Android or iOS the path stays null, the console line ends
            // with nothing, and no configuration is loaded.
            string nlogConfigPath = null;
            if (DeviceInfo.Platform == DevicePlatform.Android)
                nlogConfigPath = NLOG_CONFIG_PATH_ANDROID;
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
                nlogConfigPath = NLOG_CONFIG_PATH_IOS;

            WriteToConsole("Configuring logger: " + nlogConfigPath);

            try
            {
                if (!string.IsNullOrEmpty(nlogConfigPath))
                {
                    // Both using declarations dispose at the end of their enclosing blocks, after
                    // XmlLoggingConfiguration has finished reading from the reader.
                    using var stream = AssemblyHelper.GetEmbeddedResourceStream(nlogConfigPath);
                    if (stream != null)
                    {
                        using var reader = XmlReader.Create(stream);
                        // Assigning LogManager.Configuration replaces NLog's current configuration
                        // for existing and future loggers.
                        LogManager.Configuration = new XmlLoggingConfiguration(reader, nlogConfigPath);
                        WriteToConsole("Logger configuration loaded");
                    }
                    else
                    {
                        WriteToConsole("Logger configuration NOT found!");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as malformed XML, is only written to the console, so the app
                // keeps running with NLog's previous configuration.
                WriteToConsole(ex.Message);
            }
        }

        private static void WriteToConsole(string s)
        {
            Console.WriteLine(s);
        }
    }
}
