using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Runs the example host as a player would: a new process for each start, with the commands typed
/// on its standard input, and what it prints returned.
/// </summary>
public sealed class Game : IDisposable
{
	/// <summary>The tutorial's own skip, from a new player's start.</summary>
	public static readonly string[] SkipTutorial = { "click eSkipTapped", "click eSkipConfirm", "wait 3" };

	/// <summary>The commands of a session made of parts.</summary>
	public static string[] Session(params IEnumerable<string>[] parts)
	{
		return parts.SelectMany(p => p).ToArray();
	}

	public readonly string Data = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));

	public string Run(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		// The game's working folder is the data folder, so that a file it writes there goes with it.
		Directory.CreateDirectory(Data);
		start.WorkingDirectory = Data;
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		start.ArgumentList.Add("--data");
		start.ArgumentList.Add(Data);
		using (Process p = Process.Start(start))
		{
			System.Threading.Tasks.Task<string> errors = p.StandardError.ReadToEndAsync();
			p.StandardInput.Write(string.Join("\n", commands) + "\n");
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Errors = errors.Result;
			return output;
		}
	}

	/// <summary>What the last run printed on standard error.</summary>
	public string Errors { get; private set; }

	public void Dispose()
	{
		if (Directory.Exists(Data)) Directory.Delete(Data, true);
	}
}
