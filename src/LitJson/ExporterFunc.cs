namespace LitJson
{
	/// <summary>
	/// Takes object so that one delegate type can hold an exporter for any type.
	/// </summary>
	internal delegate void ExporterFunc (object obj, JsonWriter writer);
}
