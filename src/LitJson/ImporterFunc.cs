/*
 * Internal untyped and public generic delegates mapping an input to a result.
 */
namespace LitJson
{
	internal delegate object ImporterFunc (object input);

	public delegate TValue ImporterFunc<TJson, TValue> (TJson input);
}
