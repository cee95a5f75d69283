// Replacement for LitJson's JsonData (LitJson is not served by NuGet), written from its callers here:
// one JSON value, an object, an array, a string, a number or a bool. A JSON null stays null.
// JsonMapper reads the text, System.Text.Json writes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace LitJson
{
	public class JsonData : IDictionary
	{
		internal Dictionary<string, JsonData> inst_object;
		internal List<JsonData> inst_array;
		internal object inst_value;

		public JsonData()
		{
		}

		internal JsonData(object value)
		{
			inst_value = value;
		}

		public static implicit operator JsonData(int data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(long data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(double data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(bool data)
		{
			return new JsonData(data);
		}

		public static implicit operator JsonData(string data)
		{
			return new JsonData(data);
		}

		/// <summary>
		/// Longs, doubles and numeric strings convert too, where LitJson throws
		/// InvalidCastException for a double or a string.
		/// </summary>
		public static explicit operator int(JsonData data)
		{
			return Convert.ToInt32(data.inst_value);
		}

		/// <summary>
		/// An object or array gives null here, where LitJson throws InvalidCastException.
		/// </summary>
		public static explicit operator string(JsonData data)
		{
			return (string)data.inst_value;
		}

		public JsonData this[string key]
		{
			get { return inst_object[key]; }
			set { Object[key] = value; }
		}

		public JsonData this[int index]
		{
			get { return inst_array[index]; }
		}

		public int Count
		{
			get { return inst_array != null ? inst_array.Count : inst_object.Count; }
		}

		/// <summary>
		/// Objects and arrays print as JSON text here, where LitJson prints "JsonData object" or
		/// "JsonData array".
		/// </summary>
		public override string ToString()
		{
			if (inst_value == null)
			{
				return ToJson();
			}
			return Convert.ToString(inst_value, CultureInfo.InvariantCulture);
		}

		public string ToJson()
		{
			return JsonSerializer.Serialize(ToPlain());
		}

		private object ToPlain()
		{
			if (inst_object != null)
			{
				Dictionary<string, object> plain = new Dictionary<string, object>();
				foreach (KeyValuePair<string, JsonData> pair in inst_object)
				{
					plain[pair.Key] = pair.Value != null ? pair.Value.ToPlain() : null;
				}
				return plain;
			}
			if (inst_array != null)
			{
				List<object> plain = new List<object>();
				foreach (JsonData item in inst_array)
				{
					plain.Add(item != null ? item.ToPlain() : null);
				}
				return plain;
			}
			return inst_value;
		}

		//对象的键值，第一次写入时成为对象
		private Dictionary<string, JsonData> Object
		{
			get
			{
				if (inst_object == null)
				{
					inst_object = new Dictionary<string, JsonData>();
				}
				return inst_object;
			}
		}

		private static JsonData Wrap(object value)
		{
			if (value == null || value is JsonData)
			{
				return (JsonData)value;
			}
			return new JsonData(value);
		}

		object IDictionary.this[object key]
		{
			get { return ((IDictionary)Object)[key]; }
			set { ((IDictionary)Object)[key] = Wrap(value); }
		}

		ICollection IDictionary.Keys
		{
			get { return Object.Keys; }
		}

		ICollection IDictionary.Values
		{
			get { return Object.Values; }
		}

		bool IDictionary.IsFixedSize
		{
			get { return false; }
		}

		bool IDictionary.IsReadOnly
		{
			get { return false; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		void IDictionary.Add(object key, object value)
		{
			((IDictionary)Object).Add(key, Wrap(value));
		}

		void IDictionary.Clear()
		{
			Object.Clear();
		}

		bool IDictionary.Contains(object key)
		{
			return ((IDictionary)Object).Contains(key);
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return ((IDictionary)Object).GetEnumerator();
		}

		void IDictionary.Remove(object key)
		{
			((IDictionary)Object).Remove(key);
		}

		void ICollection.CopyTo(Array array, int index)
		{
			((IDictionary)Object).CopyTo(array, index);
		}

		/// <summary>
		/// An array enumerates as empty here, while LitJson yields its items.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IDictionary)Object).GetEnumerator();
		}
	}
}
