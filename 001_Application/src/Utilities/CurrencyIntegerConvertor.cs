using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;

namespace Application.Utilities
{
    public class CurrencyIntegerConvertor : JsonConverter
    {
        public override bool CanRead => true;
        public override bool CanWrite => true;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // N0 uses the current culture's grouping and shows no fraction digits: 1234567 becomes
            // "1,234,567" under en-US.
            JToken t = JToken.FromObject(string.Format("{0:N0}", value));
            t.WriteTo(writer);
        }
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Commas and the current culture's group separator are stripped before parsing, so any
            // other group separator makes the conversion throw.
            return System.Convert.ToInt64(JToken.Load(reader).ToString().Replace(",", "").Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, ""));
        }
    }
}
