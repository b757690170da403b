/*
 * Formats a TimeSpan as words, such as "1 day 2 hours 5 seconds", and skips zero parts. A negative
 * span or one under a second gives an empty string.
 */
using System;

namespace Common
{
	public class TimeSpanHelper
	{
		public static string ToString(TimeSpan timeSpan)
		{
			string span = "";
			int days = (int)timeSpan.TotalDays;
			if (days > 0)
				span += days + (days > 1 ? " days " : " day ");
			if (timeSpan.Hours > 0)
				span += timeSpan.Hours + (timeSpan.Hours > 1 ? " hours " : " hour ");
			if (timeSpan.Minutes > 0)
				span += timeSpan.Minutes + (timeSpan.Minutes > 1 ? " minutes " : " minute ");
			if (timeSpan.Seconds > 0)
				span += timeSpan.Seconds + (timeSpan.Seconds > 1 ? " seconds " : " second ");
			return span.Trim();
		}
	}
}
