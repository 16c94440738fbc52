using System.Reflection;

namespace ASCADA.Tests
{
    /// <summary>
    /// Reaches the forms' private members, as their own event handlers do.
    /// </summary>
    static class Reflect
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        /// <summary>Raises a control's event through its protected On… method.</summary>
        public static void Raise(object control, string onMethod, object args)
        {
            typeof(System.Windows.Forms.Control).GetMethod(onMethod, Any).Invoke(control, new[] { args });
        }
    }
}
