/*
 * Newtonsoft converter that writes a decimal as an en-US grouped string with up to eight
 * fractional digits and reads such a string back into a decimal using en-US rules.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;

namespace Application.Utilities
{
    class CurrencyDecimalConvertor : JsonConverter
    {
        public override bool CanRead => true;
        public override bool CanWrite => true;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // A null value is written as "0".
            decimal number = (decimal?)value ?? 0;
            // For example, 1234567.5 is written as "1,234,567.5", and 0 as "0".
            JToken t = JToken.FromObject(number.ToString("#,##0.########", new CultureInfo("en-US")));
            t.WriteTo(writer);
        }
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // decimal.Parse with only a provider allows group separators, so "1,234.5" reads back
            // as 1234.5.
            return decimal.Parse(JToken.Load(reader).ToString(), new CultureInfo("en-US"));
        }
    }
}
