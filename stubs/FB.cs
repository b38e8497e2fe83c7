// Stand-in for the Facebook SDK's JavaScript bridge: prints what it is given.
using System;

public static class FB
{
	public static void Inasialise4Js() { Console.WriteLine("FB initialised"); }
	public static void Event4Js(string name, string value) { Console.WriteLine("FB event " + name + " " + value); }
}
