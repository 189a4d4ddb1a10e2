/*
 * Public parameterless delegate whose calls return an IJsonWrapper instance.
 */
namespace LitJson
{
    public delegate IJsonWrapper WrapperFactory();
}
