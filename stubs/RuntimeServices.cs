// Stand-in for the UnityScript runtime's Boo.Lang.Runtime, not the real one: the one call that the
// compiled scripts make into it.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
