// Stand-in for Boo's runtime library (Boo.Lang), which no registry serves: only the helper that
// the scripts in src/ call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right)
		{
			return left + right;
		}
	}
}
