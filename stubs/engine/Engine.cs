// Stand-in for the game client Engine.exe: writes the arguments it was started with to Engine.log beside itself.
class Engine
{
	static void Main(string[] args)
	{
		System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Engine.log"), string.Join(" ", args) + "\n");
	}
}
