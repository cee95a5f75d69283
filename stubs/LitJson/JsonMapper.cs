// Replacement for LitJson's JsonMapper (LitJson is not served by NuGet), written from its callers here:
// System.Text.Json parses the text into JsonData, where a number that fits an int is an int, and
// ToObject<T> fills the public properties and fields of a T from the keys of the same name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace LitJson
{
	public class JsonMapper
	{
		public static JsonData ToObject(string json)
		{
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				return ToJsonData(document.RootElement);
			}
		}

		public static T ToObject<T>(string json)
		{
			return (T)ToValue(typeof(T), ToObject(json));
		}

		private static JsonData ToJsonData(JsonElement element)
		{
			JsonData data = new JsonData();
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					data.inst_object = new Dictionary<string, JsonData>();
					foreach (JsonProperty property in element.EnumerateObject())
					{
						data.inst_object[property.Name] = ToJsonData(property.Value);
					}
					return data;
				case JsonValueKind.Array:
					data.inst_array = new List<JsonData>();
					foreach (JsonElement item in element.EnumerateArray())
					{
						data.inst_array.Add(ToJsonData(item));
					}
					return data;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					int intValue;
					long longValue;
					if (element.TryGetInt32(out intValue))
					{
						return intValue;
					}
					if (element.TryGetInt64(out longValue))
					{
						return longValue;
					}
					return element.GetDouble();
				case JsonValueKind.True:
				case JsonValueKind.False:
					return element.GetBoolean();
				default:
					return null;
			}
		}

		private static object ToValue(Type type, JsonData data)
		{
			if (data == null || type == typeof(JsonData))
			{
				return data;
			}
			// Only T[] targets get elements here; LitJson also fills List and dictionary types
			// from JSON arrays and objects.
			if (type.IsArray)
			{
				Type elementType = type.GetElementType();
				Array array = Array.CreateInstance(elementType, data.Count);
				for (int i = 0; i < array.Length; i++)
				{
					array.SetValue(ToValue(elementType, data[i]), i);
				}
				return array;
			}
			if (data.inst_value != null)
			{
				// Convert.ChangeType also lets a number fill a string member here, whereas LitJson
				// throws a JsonException for a value it has no importer for.
				return type == typeof(object) ? data.inst_value : Convert.ChangeType(data.inst_value, type, CultureInfo.InvariantCulture);
			}
			object obj = Activator.CreateInstance(type);
			foreach (KeyValuePair<string, JsonData> pair in data.inst_object)
			{
				PropertyInfo property = type.GetProperty(pair.Key);
				FieldInfo field = type.GetField(pair.Key);
				if (property != null && property.CanWrite)
				{
					property.SetValue(obj, ToValue(property.PropertyType, pair.Value), null);
				}
				else if (field != null)
				{
					field.SetValue(obj, ToValue(field.FieldType, pair.Value));
				}
			}
			return obj;
		}
	}
}
