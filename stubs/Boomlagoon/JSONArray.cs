// Stand-in for the Boomlagoon JSON library's JSONArray: the values of a parsed JSON array, in order.
using System.Collections;
using System.Collections.Generic;

namespace Boomlagoon.JSON
{
	public class JSONArray : IEnumerable<JSONValue>
	{
		List<JSONValue> mValues = new List<JSONValue>();

		internal JSONArray() { }

		internal void Add(JSONValue value)
		{
			mValues.Add(value);
		}

		public IEnumerator<JSONValue> GetEnumerator()
		{
			return mValues.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
