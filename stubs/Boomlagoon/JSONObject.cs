// Stand-in for the Boomlagoon JSON library's JSONObject: a parsed JSON object, its members by
// name. Parsing hands on to System.Text.Json; text that is not a JSON object gives null.
using System.Collections.Generic;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	public class JSONObject
	{
		Dictionary<string, JSONValue> mValues = new Dictionary<string, JSONValue>();

		/// <summary>
		/// The member's value, or null when the object has no such member.
		/// </summary>
		public JSONValue this[string key]
		{
			get
			{
				JSONValue value;
				return mValues.TryGetValue(key, out value) ? value : null;
			}
		}

		/// <summary>
		/// The member's array, or null when it is missing or not an array.
		/// </summary>
		public JSONArray GetArray(string key)
		{
			JSONValue value = this[key];
			return value != null ? value.Array : null;
		}

		public static JSONObject Parse(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;
			try
			{
				using (JsonDocument document = JsonDocument.Parse(text))
				{
					if (document.RootElement.ValueKind != JsonValueKind.Object)
						return null;
					return FromElement(document.RootElement);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static JSONObject FromElement(JsonElement element)
		{
			JSONObject obj = new JSONObject();
			foreach (JsonProperty property in element.EnumerateObject())
				obj.mValues[property.Name] = ValueFromElement(property.Value);
			return obj;
		}

		internal static JSONValue ValueFromElement(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.String:
					return new JSONValue(element.GetString());
				case JsonValueKind.Number:
					return new JSONValue(element.GetDouble());
				case JsonValueKind.True:
					return new JSONValue(true);
				case JsonValueKind.False:
					return new JSONValue(false);
				case JsonValueKind.Object:
					return new JSONValue(FromElement(element));
				case JsonValueKind.Array:
					JSONArray array = new JSONArray();
					foreach (JsonElement item in element.EnumerateArray())
						array.Add(ValueFromElement(item));
					return new JSONValue(array);
				default:
					return new JSONValue();
			}
		}
	}
}
