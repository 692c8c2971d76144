// Stand-in for System.DateOnly (.NET 6+), which net48 lacks and no served package gives.
// Only the members the app calls: a calendar date, compared, shifted by years, formatted,
// parsed, and read from JSON as "yyyy-MM-dd".
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace System
{
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    public readonly struct DateOnly : IComparable<DateOnly>, IEquatable<DateOnly>
    {
        private readonly DateTime _date;

        private DateOnly(DateTime date) => _date = date.Date;

        public static DateOnly FromDateTime(DateTime dateTime) => new DateOnly(dateTime);

        public static DateOnly Parse(string s) =>
            new DateOnly(DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces));

        public DateOnly AddYears(int value) => new DateOnly(_date.AddYears(value));

        public string ToString(string format) => _date.ToString(format);

        public override string ToString() => _date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        public int CompareTo(DateOnly other) => _date.CompareTo(other._date);
        public bool Equals(DateOnly other) => _date == other._date;
        public override bool Equals(object? obj) => obj is DateOnly other && Equals(other);
        public override int GetHashCode() => _date.GetHashCode();

        public static bool operator ==(DateOnly a, DateOnly b) => a._date == b._date;
        public static bool operator !=(DateOnly a, DateOnly b) => a._date != b._date;
        public static bool operator <(DateOnly a, DateOnly b) => a._date < b._date;
        public static bool operator >(DateOnly a, DateOnly b) => a._date > b._date;
        public static bool operator <=(DateOnly a, DateOnly b) => a._date <= b._date;
        public static bool operator >=(DateOnly a, DateOnly b) => a._date >= b._date;
    }

    public sealed class DateOnlyJsonConverter : JsonConverter<DateOnly>
    {
        public override DateOnly Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
            DateOnly.Parse(reader.GetString()!);

        public override void Write(Utf8JsonWriter writer, DateOnly value, JsonSerializerOptions options) =>
            writer.WriteStringValue(value.ToString());
    }
}
