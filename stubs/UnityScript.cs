// A plain stand-in for UnityScript's runtime Array: what src/squre.cs calls.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        private readonly List<object> items = new();

        public int length
        {
            get => items.Count;
            set => items.RemoveRange(value, items.Count - value);
        }

        public void Push(object value) => items.Add(value);

        public override string ToString() => string.Join(",", items);
    }
}
