using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace GreenCalculator.api.data.response
{
    /// <summary>
    /// Lets an embedded field be either an object or the string "not implemented" without failing
    /// deserialization.
    /// </summary>
    public class EmbeddedGwpConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // 當要反序列化成 EmbeddedGwp 時
            return objectType == typeof(EmbeddedGwp);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // 如果是字串 → 可能是 "not implemented" 或其他
            if (reader.TokenType == JsonToken.String)
            {
                string str = (string)reader.Value;
                // Any other string falls through to return null below, so every string value
                // becomes null, not only "not implemented".
                if (str == "not implemented")
                    return null;
            }

            // 如果是物件 → 正常解析成 EmbeddedGwp
            if (reader.TokenType == JsonToken.StartObject)
            {
                // Loading the object consumes the reader through its closing brace, which the
                // serializer requires before the converter returns.
                var obj = JObject.Load(reader);
                return obj.ToObject<EmbeddedGwp>();
            }

            // Covers null, numbers, arrays and any other strings. An array is skipped through its
            // closing bracket; Skip leaves the reader where it is on a scalar token.
            reader.Skip();
            return null;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is EmbeddedGwp gwp)
            {
                serializer.Serialize(writer, gwp);
            }
            else
            {
                // 如果值應該輸出字串 "not implemented"
                writer.WriteValue("not implemented");
            }
        }
    }
}
