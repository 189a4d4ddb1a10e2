namespace LitJson
{
	/// <summary>
	/// Untyped converter: both the input and the result are object.
	/// </summary>
	internal delegate object ImporterFunc (object input);
}
