// Stand-in for Boo.Lang, the runtime of the engine's Boo and UnityScript compilers: the one
// helper that the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// The text of both, joined.
		/// </summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
