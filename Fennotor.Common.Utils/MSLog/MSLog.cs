/*
 * Defines a log-writer interface with two writers: one that discards everything, and one that
 * appends lines to a file per day in a folder and can delete old files. Each MSLog instance
 * serializes its own writes with a lock.
 */
using System;
using System.IO;
using System.Linq;

namespace Fennotor.Common.Utils.MSLog
{
	public enum MSLogType
	{
		Normal = 0,
		Warning = 1,
		Error = 2
	}

	public interface IMSLogWriter
	{
		void Write(MSLogType type, Int32 code, Int32 level, String message, Exception exception, Boolean flush);
	}

	/// <summary>
	/// Logg som ikke skriver noe; standard for SyncManager.
	/// </summary>
	public class NullMSLog : IMSLogWriter
	{
		public void Write(MSLogType type, Int32 code, Int32 level, String message, Exception exception, Boolean flush)
		{
			// INGEN HANDLING
		}
	}

	/// <summary>
	/// Logg til én fil per dag i en mappe; PerformCleanup sletter filer eldre enn RetainDays.
	/// </summary>
	public class MSLog : IMSLogWriter
	{
		private readonly Object writeLock = new Object();

		public String Folder { get; private set; }

		public Int32 RetainDays { get; set; } = 30;

		public MSLog(String folder)
		{
			this.Folder = folder;
			// The folder is created up front, so writes need not check for it; an existing folder
			// is left as it is.
			Directory.CreateDirectory(folder);
		}

		public void Write(MSLogType type, Int32 code, Int32 level, String message, Exception exception, Boolean flush)
		{
			// For type Warning, code 12 and level 3, the line reads "time [Warning] 12/3 message",
			// with the exception text on a new line when one is given.
			var line = String.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}/{3} {4}{5}{6}", DateTime.Now, type, code, level, message,
				exception == null ? "" : Environment.NewLine, exception);

			lock (writeLock)
			{
				File.AppendAllText(Path.Combine(Folder, String.Format("MSLog_{0:yyyyMMdd}.log", DateTime.Today)), line + Environment.NewLine);
			}
		}

		public void PerformCleanup()
		{
			// Age is judged by last write time, not by the date in the file name; with RetainDays
			// 30, a file last written more than 30 days ago is deleted.
			var limit = DateTime.Now.AddDays(-RetainDays);
			foreach (var file in Directory.GetFiles(Folder, "MSLog_*.log").Where(x => File.GetLastWriteTime(x) < limit))
			{
				File.Delete(file);
			}
		}
	}
}
