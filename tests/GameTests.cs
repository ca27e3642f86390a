/*
 * Drives the example game through ExampleGame: Launch loads it, Play feeds named buttons or screen
 * points, and Show describes the screen, checked together with console output and PlayerPrefs.
 * Since the constructor clears the prefs, a test's first Launch is a first boot and any later
 * Launch resumes that install.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays through the example's own scene, as the start does.
public class GameTests
{
    // Screen points of the example scene's gimmicks on the default 1080x1920 screen.
    const string Scroll = "40 1160", Drum = "1030 760", Empty = "540 960";
    const string ScrollComment = "A hanging scroll. The ink has faded.";

    public GameTests()
    {
        Screen.width = 1080;
        Screen.height = 1920;
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Captures the console during one launch, where the sound stub prints each clip it plays;
    /// finally restores the console even when Launch throws.
    /// </summary>
    static string LaunchAndListen()
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { ExampleGame.Launch(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void FirstLaunchShowsTheFirstPlaceUnderTheTutorial()
    {
        string output = LaunchAndListen();

        Assert.Contains("AudioSource plays drum-japanese2", output);
        Assert.Equal("place: Entrance | buttons: right | tutorial: open", ExampleGame.Show());
        Assert.Null(GameObject.Find("HintDlg"));
        Assert.Equal(1, PlayerPrefs.GetInt("firstBoot", 0));
        // placeFlag holds the flags as comma-separated numbers, so split element 60 is flag 60.
        Assert.Equal("2", PlayerPrefs.GetString("placeFlag", "").Split(',')[60]);

        // The open tutorial keeps the scroll tap from reaching the place; once close hides it, the
        // same tap opens the scroll's comment.
        ExampleGame.Play(Scroll);
        Assert.Equal("place: Entrance | buttons: right | tutorial: open", ExampleGame.Show());
        ExampleGame.Play("close");
        ExampleGame.Play(Scroll);
        Assert.Equal("place: Entrance | buttons: right | comment: " + ScrollComment + " | tutorial: closed", ExampleGame.Show());
    }

    [Fact]
    public void LaterLaunchResumesWithoutTutorialOrSound()
    {
        ExampleGame.Launch();
        ExampleGame.Play("close");
        ExampleGame.Play("right");

        string output = LaunchAndListen();

        Assert.Equal("", output);
        Assert.Equal("place: Kitchen | buttons: left center | tutorial: closed", ExampleGame.Show());
        Assert.Equal(2, FlagController.Instance.flagNo[60]);
    }

    [Fact]
    public void OnlyPressAndReleaseOnOneGimmickRunsIt()
    {
        ExampleGame.Launch();
        ExampleGame.Play("close");
        const string closed = "place: Entrance | buttons: right | tutorial: closed";

        // Pressing and releasing on the scroll opens its comment; a tap on empty space clears it.
        ExampleGame.Play(Scroll);
        Assert.Contains(ScrollComment, ExampleGame.Show());
        ExampleGame.Play(Empty);
        Assert.Equal(closed, ExampleGame.Show());

        ExampleGame.Play(Scroll);
        // Four numbers give a press point then a release point: pressed on the scroll and released
        // on the drum, the tap opens neither comment and the one left open closes.
        ExampleGame.Play(Scroll + " " + Drum);
        Assert.Equal(closed, ExampleGame.Show());

        ExampleGame.Play(Scroll);
        ExampleGame.Play(Empty + " " + Drum);
        Assert.Equal(closed, ExampleGame.Show());
    }

    [Fact]
    public void MoveButtonsGoToTheShownPlacesTargets()
    {
        ExampleGame.Launch();
        ExampleGame.Play("close");

        ExampleGame.Play("right");
        Assert.Equal("place: Kitchen | buttons: left center | tutorial: closed", ExampleGame.Show());
        ExampleGame.Play("center");
        Assert.Equal("place: Garden | buttons: left | tutorial: closed", ExampleGame.Show());
        Assert.Equal(2, PlayerPrefs.GetInt("currentPlace", 0));
        // Left goes from Garden to Kitchen but from Kitchen to Entrance, so a button's target
        // comes from the place now shown.
        ExampleGame.Play("left");
        Assert.Equal("place: Kitchen | buttons: left center | tutorial: closed", ExampleGame.Show());
        ExampleGame.Play("left");
        Assert.Equal("place: Entrance | buttons: right | tutorial: closed", ExampleGame.Show());
    }

    [Fact]
    public void FlagsAreSavedWholeAndLoadedInTheNextScene()
    {
        ExampleGame.Launch();
        // Values 0 to 6 repeating over all 200 flags, so a shifted or lost entry fails the
        // compare.
        int[] expected = Enumerable.Range(0, 200).Select(i => i % 7).ToArray();
        expected.CopyTo(FlagController.Instance.flagNo, 0);
        // Only flag 199 goes through saveFlag, so the other flags survive the relaunch only if a
        // save writes the whole array.
        FlagController.Instance.saveFlag(199, expected[199]);
        FlagController.Instance.flagNo[0] = 99;

        // The next scene loads what was saved, not the unsaved change.
        ExampleGame.Launch();
        Assert.Equal(expected, FlagController.Instance.flagNo);

        Assert.Throws<IndexOutOfRangeException>(() => FlagController.Instance.saveFlag(200, 1));
        PlayerPrefs.SetString("placeFlag", "1,2,3,");
        // Three entries are too few for 200 flags, and 200 entries that are not numbers fail to
        // parse.
        Assert.Throws<IndexOutOfRangeException>(() => FlagController.Instance.loadFlag());
        PlayerPrefs.SetString("placeFlag", string.Concat(Enumerable.Repeat("x,", 200)));
        Assert.Throws<FormatException>(() => FlagController.Instance.loadFlag());
    }

    [Fact]
    public void CatalogueAndItemBoxesAreSetUpAtBoot()
    {
        ExampleGame.Launch();
        var itemBoxes = GameObject.Find("ItemBoxes");
        var items = itemBoxes.GetComponent<EscapeItem>().itemInfo;

        Assert.Equal(34, items.Length);
        Assert.All(Enumerable.Range(0, 34), i => Assert.Equal(i, items[i].itemNo));
        // Combining must agree both ways: if A with B gives C, B with A gives C too.
        Assert.All(items.Where(item => item.isAbleToCombine), item =>
        {
            for (int k = 0; k < item.combineData.Length; k++)
            {
                var other = items[item.combineData[k]];
                Assert.Equal(item.combineResult[k], other.combineResult[Array.IndexOf(other.combineData, item.itemNo)]);
            }
        });
        var parts = items[19].dismantleResult;
        Assert.Equal(19, items[parts[0]].combineResult[Array.IndexOf(items[parts[0]].combineData, parts[1])]);

        var boxes = itemBoxes.GetComponent<ItemController>().itemBoxes;
        Assert.Equal(Enumerable.Range(0, boxes.Length), boxes.Select(b => b.boxNo));
        Assert.All(boxes, b => Assert.Same(itemBoxes.GetComponent<ItemController>(), b.itembox_root));
        Assert.All(boxes, b => Assert.False(b.i_box.isPossess || b.i_box.isSelected));
    }

    [Fact]
    public void CameraFitsTheDesignsWidthOnATallerScreen()
    {
        // At 1080x2400 the screen's aspect, 2.22, exceeds the design's 1.78, so orthographicSize
        // becomes 9.6 × 1.25 = 12: 24 units over 2400 pixels, still 0.01 per pixel. So (10, 1400)
        // lands 5.3 left and 2.0 above centre, beside the scroll at (-5.0, 2.0) on the default
        // screen, and (1070, 1000) lands 5.3 right and 2.0 below, beside the drum.
        Screen.height = 2400;
        ExampleGame.Launch();
        ExampleGame.Play("close");

        ExampleGame.Play("10 1400");
        Assert.Contains(ScrollComment, ExampleGame.Show());
        ExampleGame.Play("1070 1000");
        Assert.Contains("A big drum.", ExampleGame.Show());
    }
}
