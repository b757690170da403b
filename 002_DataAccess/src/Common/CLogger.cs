/*
 * Wraps one log4net logger behind a static class and moves its rolling log file into the
 * application's common data folder. The static constructor runs before any member is used. It
 * loads the XML configuration and then relocates the appender named LogFileAppender, so FileName
 * reports the moved path. The classes below carry data for open, play, pause, stop, close and
 * error events.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using log4net.Config;

namespace Common
{
	public static class CLogger
	{
		private static readonly ILog logger;

		public static string FileName
		{
			get
			{
				var hierarchy = LogManager.GetRepository() as Hierarchy;
				if (hierarchy != null)
				{
					var fileAppender = (RollingFileAppender)hierarchy.Root.GetAppender("LogFileAppender");
					if (fileAppender != null)
					{
						return fileAppender.File;
					}
				}
				return null;
			}
		}

		static CLogger()
		{
			logger = LogManager.GetLogger(typeof(CLogger));
			XmlConfigurator.Configure();
			InitLogger();
		}

		private static void InitLogger()
		{
			var hierarchy = LogManager.GetRepository() as Hierarchy;
			if (hierarchy != null)
			{
				var fileAppender = (RollingFileAppender)hierarchy.Root.GetAppender("LogFileAppender");
				if (fileAppender != null)
				{
					// Only the configured file name is kept, so logs\app.log becomes app.log under
					// CommonAppDataPath. ActivateOptions is needed for the appender to use the new
					// path.
					fileAppender.File = Path.Combine(Application.CommonAppDataPath, Path.GetFileName(fileAppender.File));
					fileAppender.ActivateOptions();
				}
			}
		}

		public static void WriteLog(ELogLevel logLevel, string log)
		{
			// A level that matches none of the five branches writes nothing.
			if (logLevel.Equals(ELogLevel.DEBUG)) logger.Debug(log);
			else if (logLevel.Equals(ELogLevel.ERROR)) logger.Error(log);
			else if (logLevel.Equals(ELogLevel.FATAL)) logger.Fatal(log);
			else if (logLevel.Equals(ELogLevel.INFO)) logger.Info(log);
			else if (logLevel.Equals(ELogLevel.WARN)) logger.Warn(log);
		}
	}

	public class OpenFileEventArgs : EventArgs
	{
		public readonly string FileName;

		public OpenFileEventArgs(string filename)
		{
			FileName = filename;
		}
	}

	public class PlayFileEventArgs : EventArgs
	{
		public PlayFileEventArgs()
		{
		}
	}

	public class PauseFileEventArgs : EventArgs
	{
		public PauseFileEventArgs()
		{
		}
	}

	public class StopFileEventArgs : EventArgs
	{
		public StopFileEventArgs()
		{
		}
	}

	public class CloseFileEventArgs : EventArgs
	{
		public CloseFileEventArgs()
		{
		}
	}

	public class ErrorEventArgs : EventArgs
	{
		public readonly long ErrNum;

		public ErrorEventArgs(long Err)
		{
			ErrNum = Err;
		}
	}
}
