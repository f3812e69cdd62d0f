using System;
using System.IO;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void MainPrintsGreetingBothTimesAndTheBreak()
    {
        var output = new StringWriter();
        var original = Console.Out;
        // Console output is captured so the entry point's printed lines can be checked after it
        // returns.
        Console.SetOut(output);
        try
        {
            // The entry point is invoked with an empty argument array.
            typeof(Program).Assembly.EntryPoint!.Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            // Restoring in finally keeps a failing run from leaving other tests writing into this
            // buffer.
            Console.SetOut(original);
        }

        var text = output.ToString();
        Assert.Contains("Hello, World!", text);
        // Multiline anchors plus an optional \r accept both Windows and Unix line endings.
        Assert.Matches(@"(?m)^Obliczenia sekwencyjne trwały \d+\r?$", text);
        Assert.Matches(@"(?m)^break\r?$", text);
        Assert.Matches(@"(?m)^Obliczenia równoległe trwały \d+\r?$", text);
    }

    [Fact]
    public void SinusGivesBackItsArgumentInsideZeroToOne()
    {
        // The comparison rounds to 12 decimal places.
        Assert.Equal(0.7, Program.Sinus(0.7), 12);
    }
}
