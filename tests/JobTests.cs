/*
 * Runs the example host in-process for each test: it feeds command lines through a reader,
 * captures what the host writes to the console, then asserts on the printed control listings, log
 * lines and object positions. The constructor gives each test its own preferences file and an
 * 800x480 screen, and Dispose removes that file. Tests that log in start a GameServer on a free
 * port and point MyDemo at it. Parallel runs are turned off because the host, console, screen,
 * scene and preferences are all static.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test drives the example host with the commands a user types and reads what it prints.
public class JobTests : IDisposable
{
    public JobTests()
    {
        // GetTempFileName creates an empty file, which PlayerPrefs reads as no saved keys.
        PlayerPrefs.file = Path.GetTempFileName();
        (Screen.width, Screen.height) = (800, 480);
    }

    public void Dispose() => File.Delete(PlayerPrefs.file);

    static string Run(params string[] commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Run(new StringReader(string.Join("\n", commands)));
        return output.ToString();
    }

    // What each show printed, the scene's objects ending each one.
    static string[] Shows(params string[] commands) => Run(commands).Split("\nCube (");

    [Fact]
    public void StartLaysOutForTheScreenAndOpensInfo()
    {
        (Screen.width, Screen.height) = (1600, 960);
        var output = Run("show");
        // The window is 80% of 1600x960, centred: (1600-1280)/2 = 160 and (960-800)/2 = 64.
        Assert.Contains("resolutions supported=\n800x480\n1600x960\n\nCurrent resolution= 1600x960\n"
            + "rctWindow_Main = (x:160.00, y:64.00, width:1280.00, height:800.00)\"", output);
        // 1600/800 = 2 and 1600/1024 = 1.5625 are the width ratios updateScale gives with a factor
        // of 1.
        Assert.Contains("DisplayInfo242:800x480 DPI:240 Scale:2\n", output);
        Assert.Contains("DisplayInfo-242:1024x768 DPI:132 Scale:1.5625\n", output);
        Assert.Contains("Window 1 \"Info\"", output);
        // Each frame's event starts as Repaint, so this fails if a script uses an event that no
        // mouse command made.
        Assert.DoesNotContain("event was used", output);
    }

    [Fact]
    public void InfoClosesOnOkAndReopensWithNewText()
    {
        var shows = Shows("click 19", "show", "click 2", "click 5", "show");
        Assert.DoesNotContain("Window 1", shows[0]);
        Assert.Contains("Window 1 \"Info\"", shows[1]);
        Assert.Contains("Label \"Select = PlugInTest\"", shows[1]);
        Assert.DoesNotContain("resolutions", shows[1]);
    }

    [Fact]
    public void MenuOpensOnePanelAtATimeAndASecondClickCloses()
    {
        var shows = Shows("show", "click 2", "show", "click 2", "show", "click 4", "show", "click 9", "show");
        Assert.Contains("TextField", shows[0]);
        Assert.Contains("Select Level", shows[1]);
        Assert.DoesNotContain("TextField", shows[1]);
        Assert.DoesNotContain("Select Level", shows[2]);
        Assert.Contains("Toggle", shows[3]);
        Assert.Contains("SAMPLE GAMES", shows[4]);
        Assert.DoesNotContain("Toggle", shows[4]);
    }

    [Fact]
    public void LevelButtonShowsAndLoadsItsLevel()
    {
        var output = Run("click 2", "click 7", "show");
        Assert.Contains("LoadLevelAsync: TapControlSetup_Setting_GUIMenu\n", output);
        Assert.Contains("Label \"Select = TapControlSetup_Setting_GUIMenu\"", output);
    }

    [Fact]
    public void LoginSendsTheFieldsCutToTenAndLogsTheAnswer()
    {
        using var server = new GameServer(0);
        MyDemo.port = server.Port;
        // The 14-character password is cut to 10, so ten mask characters show and the server reads
        // secretpass.
        var output = Run("type 6 alice", "type 8 secretpassword", "show", "click 11");
        Assert.Contains("6 TextField \"alice\"\n", output);
        Assert.Contains("8 PasswordField \"**********\"\n", output);
        // This is Object.ToString of the MyDemo component: its object's name, then its type.
        Assert.Contains("Socket (MyDemo)\n", output);
        Assert.Contains("server read: LOGIN alice secretpass\n", output);
        Assert.Contains("Welcome, alice\n", output);
    }

    [Fact]
    public void SaveAccountKeepsTheAccountUntilClearData()
    {
        using var server = new GameServer(0);
        MyDemo.port = server.Port;
        // Each Run rebuilds the scene but keeps the preferences file, so what one run saves the
        // next one reads.
        Run("type 6 alice", "click 11");
        Assert.Contains("TextField \"alice\"", Run("show"));
        Run("click 10");
        Assert.Contains("TextField \"\"", Run("show"));
        Run("type 6 bob", "click 9", "click 11");
        Assert.Contains("TextField \"\"", Run("show"));
    }

    [Fact]
    public void ChosenSkinIsUsedFromTheNextPassAndDefaultGivesItBack()
    {
        var shows = Shows("click 12", "click 7", "show", "click 6", "show");
        Assert.Contains("\"Main Menu\" (x:80.00, y:32.00, width:640.00, height:400.00) skin: Blue", shows[0]);
        Assert.Contains("Toggle [x] \"Blue\"", shows[0]);
        Assert.Contains("skin: default", shows[1]);
        Assert.Contains("Toggle [x] \"default\"", shows[1]);
    }

    [Fact]
    public void AboutShowsItsTextInAScrollView()
    {
        Assert.Contains("5 Button \"About\"\n6 ScrollView (0.00, 0.00)\n7 Label \"SAMPLE GAMES INC.", Run("click 13", "show"));
    }

    [Fact]
    public void MoreOpensTheContactLinkAndExitQuits()
    {
        var output = Run("click 14", "click 15", "show");
        Assert.Contains("OpenURL: https://studio.example/contact\n", output);
        Assert.DoesNotContain("Window", output);
    }

    [Fact]
    public void DragInsideAViewScrollsItAndNothingElse()
    {
        // The first two moves have no button held, so they are not drags and leave the view at 0;
        // the pressed move of 30 pixels scrolls it to 30.
        var shows = Shows("click 19", "mouse move 400 100", "mouse move 400 130", "show",
            "mouse down 400 100", "mouse move 400 130", "mouse up", "show",
            "click 2", "mouse down 120 430", "mouse move 90 430", "mouse up",
            "mouse down 10 240", "mouse move 10 270", "mouse up", "show");
        Assert.Contains("1 ScrollView (0.00, 0.00)", shows[0]);
        Assert.Contains("1 ScrollView (0.00, 30.00)", shows[1]);
        Assert.Contains("1 ScrollView (0.00, 30.00)", shows[2]);
        Assert.Contains("4 ScrollView (30.00, 0.00)", shows[2]);
    }

    [Fact]
    public void DragMovesTheGrabbedCubeAlongThePlaneChosenBeforeThePress()
    {
        // From the camera at (0,1,-10), pixel (448,192) on the 800x480 screen gives the direction
        // (48,-48,480), which meets the plane z = 0 at (1,0,0), the first asserted position.
        var output = Run("mouse down 400 192", "mouse move 448 192", "mouse up", "mouse move 400 216", "show",
            "mouse down 0 0", "mouse move 10 10", "mouse up", "show",
            "key Z", "mouse down 448 192", "mouse move 448 168", "mouse up", "show",
            "key Y", "mouse down 448 168", "mouse move 400 239", "mouse up", "mouse down 400 239", "mouse move 400 200", "show");
        var cube = Regex.Matches(output.Replace("-0.00", "0.00"), @"Cube \((.+)\)").Select(m => m.Groups[1].Value);
        Assert.Equal(new[] { "1.00, 0.00, 0.00", "1.00, 0.00, 0.00", "1.00, -0.50, 0.00", "0.00, -0.50, 710.00" }, cube);
        Assert.Equal(3, Regex.Matches(output, "hit name:Cube").Count);
    }
}
