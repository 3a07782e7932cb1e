namespace Boomlagoon.JSON {

/// <summary>
/// Possible JSON value types.
/// </summary>
public enum JSONValueType 
{
	/// <summary>
	/// A string value.
	/// </summary>
	String,
	/// <summary>
	/// A number value - NOTE: this can be float, double or Int32. All these are available as part of the 
	/// <c>JSONValue</c>, however the conversion can throw a <c>FormatException</c> if 
	/// the number is not in the requested type's range.
	/// </summary>
	Number,
	/// <summary>
	/// An object value.
	/// </summary>
	Object,
	/// <summary>
	/// An array value.
	/// </summary>
	Array,
	/// <summary>
	/// A bool value.
	/// </summary>
	Boolean,
	/// <summary>
	/// A null value.
	/// </summary>
	Null
}

}
