using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xunit;

/// <summary>
/// The game keeps its state in static fields, as Unity scripts do, so a test that boots it runs in
/// processes of its own (this assembly's Main): one a start of the game, over one PlayerPrefs file.
/// </summary>
public abstract class GameTest
{
	private static StringWriter log;

	/// <summary>Which start of the game this process is: 1, 2…</summary>
	protected static int start;

	/// <summary>
	/// In the test runner: runs the calling test in a new process for each start, and returns true.
	/// In that process: returns false, and the test goes on.
	/// </summary>
	protected bool InOwnProcess(string lang = "en_US.UTF-8", int starts = 1, [CallerMemberName] string test = null)
	{
		if (log != null)
			return false;

		var prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
		for (int i = 1; i <= starts; i++)
		{
			var info = new ProcessStartInfo("dotnet", $"\"{GetType().Assembly.Location}\" {GetType().Name} {test} {i}") { RedirectStandardOutput = true, RedirectStandardError = true };
			info.Environment["LANG"] = lang;
			info.Environment["PLAYERPREFS"] = prefs;
			using var process = Process.Start(info);
			var output = process.StandardOutput.ReadToEndAsync();
			var error = process.StandardError.ReadToEnd();
			process.WaitForExit();
			Assert.True(process.ExitCode == 0, $"start {i}:\n{output.Result}{error}");
		}
		File.Delete(prefs);
		return true;
	}

	public static int Main(string[] args)
	{
		var type = Type.GetType(args[0]);
		start = int.Parse(args[2]);
		var console = Console.Out;
		Console.SetOut(log = new StringWriter());
		try
		{
			type.GetMethod(args[1]).Invoke(Activator.CreateInstance(type), null);
			return 0;
		}
		catch (TargetInvocationException e)
		{
			console.Write(log);
			Console.Error.WriteLine(e.InnerException);
			return 1;
		}
	}

	/// <summary>The lines logged so far that hold this text.</summary>
	protected static string[] Logged(string text) => log.ToString().Split('\n').Where(line => line.Contains(text)).ToArray();
}
