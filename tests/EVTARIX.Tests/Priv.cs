using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVTARIX.Tests
{
    // Reaches the program's private members, so tests go through its own code.
    internal static class Priv
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            var t = o as System.Type ?? o.GetType();
            var target = o is System.Type ? null : o;
            FieldInfo f = t.GetField(name, All);
            return (T)(f != null ? f.GetValue(target) : t.GetProperty(name, All).GetValue(target));
        }

        public static void Set(object o, string name, object value)
        {
            var t = o as System.Type ?? o.GetType();
            t.GetField(name, All).SetValue(o is System.Type ? null : o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            var t = o as System.Type ?? o.GetType();
            try
            {
                return t.GetMethod(name, All).Invoke(o is System.Type ? null : o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
