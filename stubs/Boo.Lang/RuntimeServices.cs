// Stand-in for Boo's runtime library (Boo.Lang), which no registry serves: only what the scripts call.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// Boo's == on two objects: both null are equal, otherwise the left one's Equals decides.
		public static bool EqualityOperator(object lhs, object rhs) {
			return lhs == null ? rhs == null : lhs.Equals(rhs);
		}
	}
}

// Stand-in for UnityScript's runtime library: the scripts only import its namespace.
namespace UnityScript.Lang {
	internal static class Namespace {
	}
}
