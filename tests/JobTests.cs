/*
 * Each test drives the scripts as the start does, but without standard input. The constructor
 * sends console output, and so Debug.Log, into a buffer that the asserts read. It also moves into
 * a fresh temporary folder, where capture writes its album, and rebuilds the scene. Tests call the
 * scripts' public methods directly, then advance the stub's frame loop by seconds so that Start,
 * Update and coroutines run. The stub's clock, scene list, capture events and Application.quitting
 * are static, so they carry over from test to test; Scene.Build destroys the last test's objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Each job as a user does it: a fresh scene as the start builds it, taps on the scripts' public
// methods, frames played, and what the user would see. One class, so the tests run one by one.
public class JobTests : IDisposable
{
    StringWriter log = new StringWriter();
    string folder = Directory.CreateTempSubdirectory().FullName;
    string home = Directory.GetCurrentDirectory();

    public JobTests()
    {
        Console.SetOut(log);
        Directory.SetCurrentDirectory(folder);
        Scene.Build();
    }

    public void Dispose()
    {
        // The working folder is restored first, so the process no longer works inside the folder
        // being deleted.
        Directory.SetCurrentDirectory(home);
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Returns the first component of that type on the named object; an unknown name throws from
    /// the dictionary.
    /// </summary>
    static T Get<T>(string name)
    {
        return Scene.objects[name].GetComponent<T>();
    }

    static bool Shown(string name)
    {
        return Scene.objects[name].activeSelf;
    }

    [Fact]
    public void WritingPutsBothLinesOnTheTextsAndResetEmptiesThem()
    {
        LoadNulis nulis = Get<LoadNulis>("Scripts");
        // OnNulis opens Panel2, so finding the panel closed after OnClick shows that writing
        // closes it.
        Get<GantiGambar>("Scripts").OnNulis();
        Get<InputField>("InputDigit1").text = "Selamat";
        Get<InputField>("InputDigit2").text = "Hari Raya";
        nulis.OnClick();
        Assert.Equal("Selamat", Get<TextMesh>("Text1").text);
        Assert.Equal("Hari Raya", Get<TextMesh>("Text2").text);
        Assert.False(Shown("Panel2"));

        Get<GantiGambar>("Scripts").OnNulis();
        Get<Text>("InptText1").text = "Selamat";
        Get<Text>("InptText2").text = "Hari Raya";
        nulis.OnRest();
        Assert.All(new[] { Get<TextMesh>("Text1").text, Get<TextMesh>("Text2").text, Get<Text>("InptText1").text, Get<Text>("InptText2").text }, Assert.Empty);
        Assert.False(Shown("Panel2"));
        // Writing again after a reset gives empty lines, so the reset also clears what OnClick
        // reads.
        nulis.OnClick();
        Assert.All(new[] { Get<TextMesh>("Text1").text, Get<TextMesh>("Text2").text }, Assert.Empty);
    }

    [Fact]
    public void EachLineColourColoursItsOwnLineOnly()
    {
        LoadNulis nulis = Get<LoadNulis>("Scripts");
        nulis.OnBiru();
        Assert.Equal(Color.blue, Get<TextMesh>("Text1").color);
        Assert.Equal(Color.blue, Get<Text>("InptText1").color);
        Assert.Equal(Color.white, Get<TextMesh>("Text2").color);
        Assert.Equal(Color.white, Get<Text>("InptText2").color);

        nulis.OnPinkDua();
        Assert.Equal(Color.magenta, Get<TextMesh>("Text2").color);
        Assert.Equal(Color.magenta, Get<Text>("InptText2").color);
        Assert.Equal(Color.blue, Get<TextMesh>("Text1").color);
    }

    [Fact]
    public void TheArtIsRedAfterTheFirstFrameAndTakesTheChosenColour()
    {
        // 0.02 s is one frame (0.02 / 0.02 rounds to 1), enough for Start and the first Update to
        // run and colour the art.
        PlayerLoop.Play(0.02f);
        // Color32 becomes Color by dividing each byte by 255, so 6 gives about 0.024.
        Color red = new Color32(255, 6, 6, 255);
        Assert.All(Scene.artNames, art => Assert.Equal(red, Get<Renderer>(art).material.color));
        Assert.NotEqual(red, Get<Renderer>("CubeB").material.color);

        Get<ChangeCollor>("Scripts").OnHijauTiga();
        // Five frames: the new colour is checked only after frames have run, not right after the
        // call.
        PlayerLoop.Play(0.1f);
        Color green = new Color32(13, 255, 35, 255);
        Assert.All(Scene.artNames, art => Assert.Equal(green, Get<Renderer>(art).material.color));
    }

    [Fact]
    public void AGroundButtonColoursTheGroundOnly()
    {
        PlayerLoop.Play(0.02f);
        Get<ChangeCollor>("Scripts").OnGroundBlack();
        // Unlike the art colour, the ground colour is checked with no frame after the call.
        Assert.Equal(new Color32(36, 36, 36, 255), Get<Renderer>("CubeB").material.color);
        Assert.All(Scene.artNames, art => Assert.Equal(new Color32(255, 6, 6, 255), Get<Renderer>(art).material.color));
    }

    [Fact]
    public void AFontButtonSetsTheFontOnBothTextsAndClosesTheFontPanelAfterHalfASecond()
    {
        Scene.objects["PanelFont"].SetActive(true);
        Get<FontChanged>("Text1").OnClickD();
        Font font = Get<TextMesh>("Text1").font;
        Assert.Equal("d", font.name);
        Assert.Same(font, Get<TextMesh>("Text2").font);
        Assert.Same(font.material, Get<MeshRenderer>("Text1").material);

        // 20 frames (0.4 s) leave the font panel shown. 10 more bring the total to 0.6 s, past the
        // half second, and it closes.
        PlayerLoop.Play(0.4f);
        Assert.True(Shown("PanelFont"));
        PlayerLoop.Play(0.2f);
        Assert.False(Shown("PanelFont"));
    }

    [Fact]
    public void AnArtButtonShowsThatArtOnlyAndResetHidesAll()
    {
        GantiGambar gambar = Get<GantiGambar>("Scripts");
        // All the art is shown first, so the assert proves that OnTiga hides the other seven.
        Array.ForEach(Scene.artNames, art => Scene.objects[art].SetActive(true));
        gambar.OnTiga();
        Assert.Equal(new[] { "trimaksih" }, Scene.artNames.Where(Shown));
        gambar.OnReset();
        Assert.DoesNotContain(Scene.artNames, Shown);
    }

    [Fact]
    public void TheWritingAndColourPanelsTakeTurns()
    {
        GantiGambar gambar = Get<GantiGambar>("Scripts");
        gambar.OnSeting();
        gambar.OnNulis();
        Assert.True(Shown("Panel2"));
        Assert.False(Shown("TargetWarna"));
        gambar.OnSeting();
        Assert.True(Shown("TargetWarna"));
        Assert.False(Shown("Panel2"));
        gambar.OnSeting();
        Assert.False(Shown("TargetWarna"));
    }

    [Fact]
    public void TheCategoryButtonsSwitchTheArtAndCarPanels()
    {
        Get<ChangeObjectPilihan>("GantiObjMbl").OnPointerClick(new PointerEventData());
        Assert.True(Shown("PanelMobil"));
        Assert.False(Shown("PanelArt"));
        Get<ChangeObjectPilihan>("GantiObj").OnPointerClick(new PointerEventData());
        Assert.True(Shown("PanelArt"));
        Assert.False(Shown("PanelMobil"));
    }

    [Fact]
    public void CaptureSavesAPngIntoTheAlbumWithTheButtonsHiddenOrLogsTheError()
    {
        Capture capture = Get<Capture>("Scripts");
        PlayerLoop.Play(0.02f);
        capture.OnCapture();
        Assert.False(Shown("Panel1"));
        PlayerLoop.Play(0.3f);
        // The album folder is made under the temporary current folder and holds exactly one file.
        string png = Assert.Single(Directory.GetFiles(Path.Combine("DCIM", "Camera")));
        // These are the eight bytes that every PNG file starts with.
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, File.ReadAllBytes(png).Take(8));
        Assert.Contains("Success : " + Path.GetFullPath(png), log.ToString());
        Assert.False(Shown("Panel1"));
        PlayerLoop.Play(0.4f);
        Assert.True(Shown("Panel1"));

        Directory.Delete("DCIM", true);
        Directory.CreateDirectory("DCIM");
        // A file named Camera stands where the album folder must go, so saving fails and the error
        // path runs; Panel1 must still come back.
        File.WriteAllText(Path.Combine("DCIM", "Camera"), "");
        capture.OnCapture();
        PlayerLoop.Play(1);
        Assert.Contains("Error : ", log.ToString());
        Assert.True(Shown("Panel1"));
    }

    [Fact]
    public void OneBannerLoadsUntilACaptureAndTheInterstitialLoadsAndShows()
    {
        Capture capture = Get<Capture>("Scripts");
        PlayerLoop.Play(0.02f);
        // Two calls in one frame log only one load. After a capture, a third call loads again,
        // making two.
        capture.DelengBanner();
        capture.DelengBanner();
        PlayerLoop.Play(0.02f);
        Assert.Single(Lines("HandleAdLoaded event received"));
        capture.OnCapture();
        PlayerLoop.Play(1);
        capture.DelengBanner();
        PlayerLoop.Play(0.02f);
        Assert.Equal(2, Lines("HandleAdLoaded event received").Count());

        capture.reqInters();
        // One frame is enough: the stub finishes a load in the next Update, and the test expects
        // it to open once.
        PlayerLoop.Play(0.02f);
        Assert.Single(Lines("HandleInterstitialLoaded event received"));
        Assert.Single(Lines("HandleInterstitialOpened event received"));
    }

    [Fact]
    public void ExitQuitsTheApp()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Get<Capture>("Scripts").OnExit();
        // The handler is removed because Application.quitting is static and would outlive this
        // test.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    IEnumerable<string> Lines(string line)
    {
        // Counts whole log lines equal to the text, not lines that merely contain it.
        return log.ToString().Split(Environment.NewLine).Where(l => l == line);
    }
}
