using System;
using System.Globalization;

namespace Fennotor.Common.Utils.ObjectExtensions
{
	public static class ObjectExtensionMethods
	{
		/// <summary>
		/// Konverterer verdien til <typeparamref name="T"/>; null og DBNull gir default(T). Kaster unntak når verdien ikke kan konverteres.
		/// </summary>
		public static T To<T>(this Object value)
		{
			if (value == null || value is DBNull) { return default(T); }
			if (value is T) { return (T)value; }

			var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			if (type.IsEnum) { return (T)Enum.ToObject(type, To<Int64>(value)); }

			return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Som To, men gir default(T) når verdien ikke kan konverteres.
		/// </summary>
		public static T TryTo<T>(this Object value)
		{
			return TryTo(value, default(T));
		}

		/// <summary>
		/// Som To, men gir <paramref name="defaultValue"/> når verdien mangler eller ikke kan konverteres.
		/// </summary>
		public static T TryTo<T>(this Object value, T defaultValue)
		{
			if (value == null || value is DBNull) { return defaultValue; }

			try
			{
				return To<T>(value);
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
			{
				return defaultValue;
			}
		}
	}
}
