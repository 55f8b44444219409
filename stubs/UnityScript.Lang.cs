// Stands in for UnityScript's runtime (UnityScript.Lang): its dynamic Array and the helpers
// that compiled UnityScript calls to read members and to loop over a list, writing back what the loop changes.
using System.Collections;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public Array(ICollection items) : base(items)
		{
		}

		public static explicit operator Array(System.Array items) => new Array(items);
	}

	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name) => RuntimeServices.Access(target, name, null, false);

		public static IEnumerator GetEnumerator(object collection) => new ListEnumerator((IList)collection);

		public static void Update(IEnumerator enumerator, object current) => ((ListEnumerator)enumerator).Current = current;

		class ListEnumerator : IEnumerator
		{
			readonly IList list;
			int index = -1;

			public ListEnumerator(IList list) => this.list = list;

			public object Current
			{
				get => list[index];
				set => list[index] = value;
			}

			public bool MoveNext() => ++index < list.Count;

			public void Reset() => index = -1;
		}
	}
}
