/*
 * Writes timestamped log lines to a per-sensor file through a background thread. The constructor
 * creates the queue and worker only when the configured log folder exists. Error, Warn, Info and
 * Traffic format a message and queue it through Log, and Worker appends each queued entry to the
 * file. Dispose stops new entries, and Worker exits after draining what remains. A static network
 * sink is also called when it is set, but the static constructor sets it to null.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using AsyncCore;
using TorvaDor.DriverManagement;

namespace TorvaDor.DriverCommon
{
    public class Logger : IDisposable
    {
        private string _mLogFile;

        private static readonly IDeviceStdLog NetworkLogger;

        private BlockingCollection<string> _items;

        private string prefix;

        static Logger()
        {
            NetworkLogger = null;
        }

        /// <summary>
        /// If no log path is configured or the folder does not exist, _items stays null, so every
        /// Log call is a no-op.
        /// </summary>
        public Logger(string sensorName)
        {
            string logFolder = "";
            if (!string.IsNullOrEmpty(DriverManagerBase.DriverLogFilePath))
            {
                logFolder = DriverManagerBase.DriverLogFilePath;
            }
            _items = null;
            if (Directory.Exists(logFolder))
            {
                // Worker reads _items once when it starts, so _items must be assigned before the
                // thread starts.
                _items = new BlockingCollection<string>(new ConcurrentQueue<string>());
                new Thread(Worker)
                {
                    IsBackground = true
                }.Start();
                _mLogFile = Path.Combine(logFolder, $"BRASATEC-{sensorName}-{DateTime.Now:yyyy-MM-dd-HH.mm.ss}.log");
                prefix = "TPSDK Version " + DriverVersion.SdkVersion + " : Log file created for " + sensorName;
            }
        }

        /// <summary>
        /// Levels map as Alpha for Error, Beta for Warn, Gamma for Traffic and Delta for Info.
        /// </summary>
        private void Log(Stage level, string tag, string message)
        {
            string header;
            if (!string.IsNullOrEmpty(prefix))
            {
                // Clearing prefix before the recursive call makes the header go out once, as a
                // Delta entry ahead of the caller's own entry.
                header = prefix;
                prefix = string.Empty;
                Log(Stage.Delta, "Log", header);
            }
            // After Dispose, _items is null or adding is complete, so later calls drop their
            // entries instead of adding.
            if (_items != null && !_items.IsAddingCompleted)
            {
                _items.Add($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level}| {tag}| {message}{Environment.NewLine}");
            }
        }

        public void Error(string tag, string format, params object[] args)
        {
            string message = string.Format(format, args);
            Log(Stage.Alpha, tag, message);
            if (NetworkLogger != null)
            {
                NetworkLogger.WriteError(tag, message);
            }
        }

        public void Error(string tag, Exception exception, string format, params object[] args)
        {
            // The caller's text comes first, then the exception message and the stack trace, each
            // on its own line.
            string message = "Exception:" + string.Format(format, args) + Environment.NewLine + exception.Message + Environment.NewLine + exception.StackTrace;
            Log(Stage.Alpha, tag, message);
            if (NetworkLogger != null)
            {
                NetworkLogger.WriteError(tag, message);
            }
        }

        public void Info(string tag, string format, params object[] args)
        {
            string message = string.Format(format, args);
            Log(Stage.Delta, tag, message);
            if (NetworkLogger != null)
            {
                NetworkLogger.WriteInfo(tag, message);
            }
        }

        /// <summary>
        /// Debug messages are discarded: no formatting, file entry or network call.
        /// </summary>
        public void Debug(string tag, string format, params object[] args)
        {
        }

        public void Warn(string tag, string format, params object[] args)
        {
            string message = string.Format(format, args);
            Log(Stage.Beta, tag, message);
            if (NetworkLogger != null)
            {
                NetworkLogger.WriteWarning(tag, message);
            }
        }

        /// <summary>
        /// Formats the first len bytes as a space plus two uppercase hex digits each. For example,
        /// {0x0A, 0xFF} with len 2 gives " 0A FF", so Traffic logs "Tx [ 0A FF ]". len must not
        /// exceed p.Length.
        /// </summary>
        private static string PrintHex(byte[] p, int len)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                stringBuilder.AppendFormat(" {0:X2}", p[i]);
            }
            return stringBuilder.ToString();
        }

        public void Traffic(string protocol, byte[] data, int length, bool tx)
        {
            string message = (tx ? "Tx" : "Rx") + " [" + PrintHex(data, length) + " ]";
            Log(Stage.Gamma, protocol, message);
            if (NetworkLogger != null)
            {
                NetworkLogger.WriteDebug(protocol, message);
            }
        }

        /// <summary>
        /// Reports whether entries go anywhere: the file queue if it exists, otherwise the network
        /// sink.
        /// </summary>
        public bool Enabled()
        {
            if (_items == null)
            {
                return NetworkLogger != null;
            }
            return true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_items != null)
                {
                    // CompleteAdding lets Worker finish the queued entries and then leave its
                    // loop. Worker holds its own reference, so setting the field to null does not
                    // stop the drain.
                    _items.CompleteAdding();
                }
                _items = null;
            }
        }

        public static string GetMethodName([CallerMemberName] string method = null)
        {
            return method;
        }

        private void Worker()
        {
            BlockingCollection<string> items = _items;
            if (items == null)
            {
                return;
            }
            while (!items.IsCompleted)
            {
                try
                {
                    string entry = items.Take();
                    try
                    {
                        // The file is opened and closed for each entry, so it is not held open
                        // between writes.
                        using (StreamWriter streamWriter = File.AppendText(_mLogFile))
                        {
                            streamWriter.Write(entry);
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = "Exception:Accessing Log File" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace;
                        if (NetworkLogger != null)
                        {
                            NetworkLogger.WriteError("Log", message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Take throws once the queue is completed during shutdown, and this check
                    // keeps that expected case from being reported as an error.
                    if (!items.IsCompleted)
                    {
                        string message = "Exception:Accessing Log Queue" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace;
                        if (NetworkLogger != null)
                        {
                            NetworkLogger.WriteError("Log", message);
                        }
                    }
                }
            }
        }
    }
}
