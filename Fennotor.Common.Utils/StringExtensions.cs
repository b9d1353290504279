using System;

namespace Fennotor.Common.Utils
{
	public static class StringExtensions
	{
		/// <summary>
		/// De første <paramref name="length"/> tegnene av strengen; null og kortere strenger gis tilbake som de er.
		/// </summary>
		public static String Left(this String value, Int32 length)
		{
			if (value == null || value.Length <= length) { return value; }

			return value.Substring(0, length);
		}
	}
}
