// Stand-in for the UnityScript (Boo) runtime, not its code: the "+" of two values that compiled
// UnityScript calls, which joins them as text.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}
	}
}
