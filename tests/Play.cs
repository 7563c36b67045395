// The engine stand-in keeps one game at a time, so the tests play one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>Plays the commands, one a line, from the scene, and gives the output's lines.</summary>
    public static string[] Lines(string scene, params string[] commands) =>
        Reader.Run(scene, string.Join("\n", commands)).Split('\n', StringSplitOptions.TrimEntries);

    /// <summary>The line that `show NAME` printed, the last such.</summary>
    public static string Shown(this string[] lines, string name) => 
        lines.Last(l => l.StartsWith(name + " active pos=") || l.StartsWith(name + " inactive pos="));

    /// <summary>What the last echo of the command was followed by.</summary>
    public static string[] After(this string[] lines, string command) => lines[(Array.LastIndexOf(lines, "> " + command) + 1)..];
}
