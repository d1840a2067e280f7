/*
 * Runs the example once, in the static constructor, with the console output captured. Each test
 * keeps the lines that start with a prefix, strips that prefix, joins the rest with "|" and
 * compares the result with the expected sequence.
 */
using System;
using System.Linq;
using Xunit;

public class ExampleTests
{
    static readonly System.IO.StringWriter output = new();

    static ExampleTests()
    {
        Console.SetOut(output);
        Program.Main();
    }

    /// <summary>
    /// For example, with "score " the lines "score 3" through "score 0" become "3|2|1|0".
    /// </summary>
    static void Check(string start, string expected) => Assert.Equal(expected,
        string.Join("|", output.ToString().Split('\n').Where(l => l.StartsWith(start)).Select(l => l[start.Length..])));

    [Fact] public void Level() => Check("level complete: ", "2 of 3");

    [Fact] public void Score() => Check("score ", "3|2|1|0");

    /// <summary>
    /// The quit line is exactly "quit", so it becomes an empty string once the prefix is stripped.
    /// </summary>
    [Fact] public void Quit() => Check("quit", "");

    [Fact] public void Motor() => Check("motor ", "reversed off: sound False, machine False 0 False|" +
        "on: sound True, machine True 2 True|reversed on: sound True, machine True 2 False|" +
        "off: sound False, machine False 2 False");

    [Fact] public void ItemBar() => Check("item ", "highlight True, placed 1 at 5, prefab 0");

    [Fact] public void SceneButtonWraps() => Check("scene ", "1|0");
}
