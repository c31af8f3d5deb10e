// Stand-in for Boo's runtime: the string concatenation that the converted scripts call.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static string op_Addition(string left, object right) => left + right;
}
