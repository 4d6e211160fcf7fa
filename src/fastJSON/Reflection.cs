/*
 * Declares one delegate type: a getter taking an object, returning object.
 */
namespace fastJSON
{
    internal sealed class Reflection
    {
        internal delegate object GenericGetter(object obj);
    }
}
