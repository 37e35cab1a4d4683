// Stand-in for Boo's runtime helpers (Boo.Lang.Runtime.RuntimeServices), which no registry
// serves: the string + value operator that code converted from Boo calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
