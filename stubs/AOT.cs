// Stand-in for Unity's AOT namespace, which BlendMode.cs imports; nothing in the program uses it.
namespace AOT
{
	public class MonoPInvokeCallbackAttribute : System.Attribute { }
}
