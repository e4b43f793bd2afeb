/*
 * Runs the built player as its own dotnet process for each test, types lines into it (blank lines
 * for plain frames, "q", or "click x y"), and checks the text it prints. Frames splits that output
 * on the per-frame rotation line, so each element holds one frame's GUI draws and ends with that
 * frame's "turned" angle.
 */
using System.Diagnostics;
using Xunit;

/// <summary>
/// Each test runs the built player in its own process and reads its frames.
/// </summary>
public class PlayerTests
{
    private const string StartReadOuts = "Speed:\t4,000,000 km/h\n10,30 Altitude:\t9,766,214 m";

    private static string[] Frames(string input)
    {
        var player = Process.Start(new ProcessStartInfo("dotnet", "EarthRotation.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        player.StandardInput.Write(input);
        player.StandardInput.Close();
        // Dropping the last piece removes the empty string left after the final separator, so the
        // array has one entry per frame the player ran.
        return player.StandardOutput.ReadToEnd().Split(" degrees\n")[..^1];
    }

    [Fact]
    public void EarthTurnsAtTheStartRpm() => Assert.EndsWith("turned 0.1314", Frames("\n\n")[1]);

    [Fact]
    public void ReadOutsAtTheStart() =>
        Assert.Contains(StartReadOuts + "\n10,738 Pre-alpha \"gameplay\"\n714,10 \n724,20 Altitude\n724,45 -12.656009\n724,75 Earth RPM", Frames("\n")[0]);

    [Fact]
    public void AltitudeSliderRightEnd() => Assert.Contains("Altitude:\t20,000,000 m", Frames("click 1004 50\n\n")[1]);

    [Fact]
    public void RpmSliderLeftEndStopsTheEarth()
    {
        var frames = Frames("click 724 105\n\n\n");
        Assert.Contains("Speed:\t0 km/h", frames[1]);
        Assert.EndsWith("turned 0.0657", frames[2]);
    }

    [Fact]
    public void E2ButtonPutsBackTheStartValues() =>
        Assert.Contains(StartReadOuts, Frames("click 1004 50\nclick 724 105\nclick 800 140\n\n")[3]);

    [Fact]
    public void QQuitsAfterThatFrame() => Assert.Single(Frames("q\n\n\n"));

    [Fact]
    public void ClickOffEveryControlChangesNothing() => Assert.Contains(StartReadOuts, Frames("click 1005 50\nclick 800 66\n\n")[2]);
}
