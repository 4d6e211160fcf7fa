#if !SILVERLIGHT
using System.Dynamic;
#endif

namespace fastJSON
{
    public delegate string Serialize(object data);
    public delegate object Deserialize(string data);
}
