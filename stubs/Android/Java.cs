// Stand-in for the Android platform: the Java object model the app sees (Java.Lang.Object, Java.Util.Locale)
// and the wrapper that carries a plain .NET item through a Java collection.
using System;

namespace Java.Lang
{
    /// <summary>
    /// Base of every platform object. A string converts to it, as on the real platform.
    /// </summary>
    public class Object
    {
        public static implicit operator Object(string Value)
        {
            return new Android.Runtime.JavaObject(Value);
        }
    }
}

namespace Java.Util
{
    public class Locale
    {
        public string Language { get; }
        public string Country { get; }

        public Locale(string Language, string Country)
        {
            this.Language = Language;
            this.Country = Country;
        }
    }
}

namespace Android.Runtime
{
    /// <summary>
    /// Wraps a plain .NET item put into a Java collection (adapter items, tags).
    /// </summary>
    public class JavaObject : Java.Lang.Object
    {
        public object Instance { get; }

        public JavaObject(object Instance)
        {
            this.Instance = Instance;
        }

        public override string ToString()
        {
            return Instance == null ? string.Empty : Instance.ToString();
        }
    }
}
