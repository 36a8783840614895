// Stand-in for the UnityScript runtime that the decompiled scripts call (Boo.Lang.Runtime and
// UnityScript.Lang), which no package serves: only the members the scripts use.
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static bool ToBool(object value)
		{
			return value is bool flag && flag;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(string value)
		{
			return float.Parse(value, CultureInfo.InvariantCulture);
		}
	}
}
