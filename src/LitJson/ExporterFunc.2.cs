namespace LitJson
{
    /// <summary>
    /// Typed exporter that writes a value of T through writer.
    /// </summary>
    public delegate void ExporterFunc<T> (T obj, JsonWriter writer);
}
