/*
 * Declares an internal enum naming five conditions, from InArray to Value.
 */
namespace LitJson
{
	enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	} 
}
