using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The skins scene as example/ builds it; one class, as the stand-ins print to the one console.
public class SkinsSceneTests
{
    StringWriter console = new StringWriter();
    SkinsScene scene;

    public SkinsSceneTests()
    {
        // This must come before the scene is built, or the banner request printed during Start
        // would go to the real console and BannerIsRequestedAtTheTopOnStart would fail.
        Console.SetOut(console);
        scene = new SkinsScene();
    }

    /// <summary>
    /// Runs the lines as one frame each, in order, and returns only the status after the last one,
    /// so the frames in between go unchecked.
    /// </summary>
    string Act(params string[] lines)
    {
        foreach (var line in lines)
        {
            scene.Act(line);
        }
        return scene.Status();
    }

    [Fact]
    public void OpeningShowsTheFirstSkinItsMeshAndTheCounter()
    {
        Assert.Equal("SKIN 1/3 Mesh64 skin1 0", scene.Status());
    }

    [Fact]
    public void NextAndPrevMoveTheSkinTheMeshAndTheCounter()
    {
        Assert.Equal("SKIN 2/3 Mesh32 skin2 0", Act("next"));
        Assert.Equal("SKIN 1/3 Mesh64 skin1 0", Act("prev"));
    }

    [Fact]
    public void SidewaysDragTurnsSteveHalfADegreeAPixel()
    {
        // 30 pixels sideways give 15 degrees, and the 2 vertical pixels add nothing to the turn.
        Assert.Equal("SKIN 1/3 Mesh64 skin1 15", Act("drag 30 2"));
    }

    [Fact]
    public void DownloadShowsTheAdAndOpensTheShownSkinsLinkEachTime()
    {
        Act("next", "download", "next", "download");
        var output = console.ToString();
        // The second ad shows only if the next one was loaded when the first closed.
        Assert.Equal(2, Regex.Matches(output, "HandleAdOpened").Count);
        Assert.Contains("OpenURL https://example.com/skins/skin2.png", output);
        Assert.Contains("OpenURL https://example.com/skins/skin3.png", output);
    }

    [Fact]
    public void TapAndBackKeyEachLoadTheScene()
    {
        Act("tap", "back");
        Assert.Equal(2, Regex.Matches(console.ToString(), "LoadScene Menu").Count);
        // Leaving the scene takes its banner down.
        Assert.Contains("BannerView.Destroy", console.ToString());
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Act("rate");
        Assert.Contains("OpenURL market://details?id=com.example.skins", console.ToString());
    }

    [Fact]
    public void BannerIsRequestedAtTheTopOnStart()
    {
        Assert.Contains("BannerView.LoadAd YOUR_ANDROID_BANNER_AD_UNIT_ID 320x50 Top", console.ToString());
    }

    [Fact]
    public void BrowsingWrapsAtBothEnds()
    {
        // Prev from the first skin wraps to 3/3, and next from there wraps back to 1/3.
        Assert.Equal("SKIN 3/3 Mesh64 skin3 0", Act("prev"));
        Assert.Equal("SKIN 1/3 Mesh64 skin1 0", Act("next"));
    }

    [Fact]
    public void MostlyVerticalDragDoesNotTurn()
    {
        Assert.Equal("SKIN 1/3 Mesh64 skin1 0", Act("drag 2 40"));
    }

    [Fact]
    public void FrameWithNoKeyDownLoadsNothing()
    {
        Act("next");
        // Act sets Input.keyDown to None for any line but back, so a plain next frame never loads
        // a scene.
        Assert.DoesNotContain("LoadScene", console.ToString());
    }
}
