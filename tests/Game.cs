using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

// Starts the example, as a player does, with a prefs file, and types the commands.
static class Game
{
	public static string Prefs(params string[] lines)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, lines);
		return file;
	}

	public static string PlayWith(string prefs, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "example.dll \"" + prefs + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = Path.GetDirectoryName(typeof(Game).Assembly.Location)
		};
		using Process host = Process.Start(start);
		Task<string> output = host.StandardOutput.ReadToEndAsync();
		host.StandardInput.Write(string.Join("\n", commands) + "\n");
		host.StandardInput.Close();
		host.WaitForExit();
		return output.Result;
	}

	public static string Play(params string[] commands)
	{
		return PlayWith(Prefs(), commands);
	}

	// The last "show" line of that object.
	public static string Shown(string output, string name)
	{
		return output.Split('\n').Last(l => l.StartsWith(name + ": "));
	}
}
