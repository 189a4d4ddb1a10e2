/*
 * Internal untyped and public generic delegates pairing a value with a JsonWriter.
 */
namespace LitJson
{
	internal delegate void ExporterFunc (object obj, JsonWriter writer);

	public delegate void ExporterFunc<T> (T obj, JsonWriter writer);
}
