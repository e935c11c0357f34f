// Stand-in for Unity's script runtime (UnityScript.Lang.Array and Boo.Lang.Runtime.RuntimeServices),
// not the runtime itself: only what S35_Tools calls to read its pay table and paylines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items;

        public Array(params object[] items) => this.items = items.ToList();

        internal Array(IEnumerable items) => this.items = items.Cast<object>().ToList();

        public object this[int index] => items[index];
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Returns the value as toType: a list such as an int[] becomes an Array of its items.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (toType.IsInstanceOfType(value)) return value;
            if (toType == typeof(UnityScript.Lang.Array) && value is IEnumerable items) return new UnityScript.Lang.Array(items);
            return Convert.ChangeType(value, toType);
        }

        public static int UnboxInt32(object value) => Convert.ToInt32(value);
    }
}
