using System;
using System.Reflection;
using LitJson;

/// <summary>
/// The two forms of JsonMapper the game calls that the LitJson package lacks, handing on to it:
/// ToObject(Type, string) is the package's ToObject(string, Type); ToObjectIgnoreProperty maps with
/// a reader that skips the keys the type has no member for (a server config may carry more
/// channels or fields than this client knows).
/// </summary>
public static class LitJsonExtensions
{
    static readonly MethodInfo ToObjectFromReader = typeof(JsonMapper).GetMethod("ToObject", 1, new Type[] { typeof(JsonReader) });

    extension(JsonMapper)
    {
        public static object ToObject(Type type, string json)
        {
            return JsonMapper.ToObject(json, type);
        }

        public static object ToObjectIgnoreProperty(Type type, string json)
        {
            JsonReader reader = new JsonReader(json);
            reader.SkipNonMembers = true;
            try
            {
                return ToObjectFromReader.MakeGenericMethod(type).Invoke(null, new object[] { reader });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
