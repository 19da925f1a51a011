/*
 * Json.NET converters that carry numbers, byte arrays, enums and dates as JSON strings. Each
 * reader returns null for a JSON null token and otherwise reads the token as a string before
 * converting it. Each writer checks for null before casting and then emits a string form.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRIVAREN.Helper.Text;

namespace BRIVAREN.WebAPI.Converters
{
	class LongStringConverter : JsonConverter
	{
		/// <summary>
		/// Covers both long and long?, so one converter serves nullable and non-nullable
		/// properties.
		/// </summary>
		public override bool CanConvert(Type objectType) => objectType == typeof(long) || objectType == typeof(long?);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;

			var text = serializer.Deserialize<string>(reader);

			if (long.TryParse(text, out long value))
			{
				return value;
			}

			// Text that is not a whole long, including an empty string, throws; for example, "42"
			// reads as 42L while "4.2" fails.
			throw new Exception($"Cannot unmarshal type long");
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				serializer.Serialize(writer, null);

				return;
			}

			var longValue = (long)value;

			// Written as a quoted string, so 42L becomes "42" rather than a JSON number.
			serializer.Serialize(writer, longValue.ToString());
		}
	}

	class IntStringConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType) => objectType == typeof(int) || objectType == typeof(int?);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;

			var text = serializer.Deserialize<string>(reader);

			if (int.TryParse(text, out int value))
			{
				return value;
			}

			// Follows the same rule as the long converter; values outside the int range also fail
			// to parse and throw.
			throw new Exception($"Cannot unmarshal type int");
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				serializer.Serialize(writer, null);

				return;
			}

			var intValue = (int)value;

			serializer.Serialize(writer, intValue.ToString());
		}
	}

	class ByteArrayStringConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType) => objectType == typeof(byte[]);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;

			var text = serializer.Deserialize<string>(reader);

			if (!string.IsNullOrEmpty(text))
			{
				return Convert.FromBase64String(text);
			}

			// An empty string yields an empty array rather than null; non-empty text that is not
			// valid Base64 makes FromBase64String throw.
			return new byte[] { };
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				serializer.Serialize(writer, null);

				return;
			}

			var bytes = (byte[])value;

			serializer.Serialize(writer, Convert.ToBase64String(bytes));
		}
	}

	/// <summary>
	/// Carries an enum as its numeric value in string form.
	/// </summary>
	class EnumValueStringConverter<TEnum> : JsonConverter where TEnum : struct
	{
		public override bool CanConvert(Type objectType) => objectType == typeof(TEnum) || objectType == typeof(TEnum?);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;

			var text = serializer.Deserialize<string>(reader);

			return TextUtil.EnumOrNull<TEnum>(text);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				// Null is written as an empty string rather than as JSON null, unlike the other
				// converters here.
				serializer.Serialize(writer, "");

				return;
			}

			var enumValue = (TEnum)value;

			// For example, a member whose underlying value is 3 is written as "3"; Convert.ToInt32
			// works from the enum's numeric value.
			serializer.Serialize(writer, Convert.ToInt32(enumValue).ToString());
		}
	}

	/// <summary>
	/// Carries an enum by its member name.
	/// </summary>
	class EnumNameStringConverter<TEnum> : JsonConverter where TEnum : struct
	{
		public override bool CanConvert(Type objectType) => objectType == typeof(TEnum) || objectType == typeof(TEnum?);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;

			var text = serializer.Deserialize<string>(reader);

			// Enum.TryParse is case-sensitive here and also accepts numeric text, so "3" parses
			// even if no member has that value; any other unknown text becomes null.
			if (Enum.TryParse(text, out TEnum result))
			{
				return result;
			}

			return null;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				serializer.Serialize(writer, null);

				return;
			}

			var enumValue = (TEnum)value;

			// Enum.GetName returns null for a value with no named member, and that null is then
			// written as JSON null.
			serializer.Serialize(writer, Enum.GetName(typeof(TEnum), enumValue));
		}
	}

	/// <summary>
	/// Base for fixed-format date strings; subclasses supply Format, and the base returns null for
	/// it.
	/// </summary>
	class DateTimeStringConverter : JsonConverter
	{
		public virtual string Format { get; }

		public override bool CanConvert(Type objectType) => objectType == typeof(DateTime) || objectType == typeof(DateTime?);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;

			var text = serializer.Deserialize<string>(reader);

			// Empty text, or text that does not follow Format exactly including its separators,
			// yields null instead of throwing.
			if (!string.IsNullOrEmpty(text))
			{
				if (DateTime.TryParseExact(text, Format, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out var value))
				{
					return value;
				}
			}

			return null;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				serializer.Serialize(writer, null);

				return;
			}

			var dateTimeValue = (DateTime)value;

			// Written with the invariant culture, matching the read.
			serializer.Serialize(writer, dateTimeValue.ToString(Format, System.Globalization.DateTimeFormatInfo.InvariantInfo));
		}
	}

	/// <summary>
	/// Date only, with dashes; the parsed time of day is midnight.
	/// </summary>
	class DateTimeStringConverter_YYYY_MM_DD : DateTimeStringConverter
	{
		public override string Format
		{
			get { return "yyyy-MM-dd"; }
		}
	}

	class DateTimeStringConverter_YYYYMMDD : DateTimeStringConverter
	{
		public override string Format
		{
			get { return "yyyyMMdd"; }
		}
	}

	/// <summary>
	/// Uses a 24-hour clock with no fractional seconds or zone; the parsed value has
	/// DateTimeKind.Unspecified.
	/// </summary>
	class DateTimeStringConverter_YYYY_MM_DD_HH_MM_SS : DateTimeStringConverter
	{
		public override string Format
		{
			get { return "yyyy-MM-dd HH:mm:ss"; }
		}
	}
}
