// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), which the script converted from
// UnityScript calls for string concatenation.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
