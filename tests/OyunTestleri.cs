/*
 * xUnit tests that play the game through Program: they start a scene, run frames, click by method
 * name, then check the objects, texts and saved values that result. The constructor empties the
 * engine's object list, clears muzik.obje and captures console output, so each test builds its
 * scenes anew and can read the lines the ad stubs print.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OyunTestleri
{
    readonly StringWriter cikti = new();

    public OyunTestleri()
    {
        Engine.Objects.Clear();
        muzik.obje = null;
        Console.SetOut(cikti);
    }

    /// <summary>
    /// Four seconds carries the loading scene through to LevelMenu.
    /// </summary>
    static void Menu(int yildiz)
    {
        Program.Baslat(yildiz);
        Program.Kare(4);
    }

    static string Yazi(string ad) => GameObject.Find(ad).GetComponent<Text>().text;

    /// <summary>
    /// A hidden panel counts as closed, since Find skips inactive objects.
    /// </summary>
    static bool Acik(string ad) => GameObject.Find(ad) != null;

    [Fact]
    public void Yukleme()
    {
        Program.Baslat(0);
        Program.Kare(1);
        int yuzde = int.Parse(Yazi("oran").TrimEnd('%'));
        Assert.InRange(yuzde, 1, 99);
        Assert.InRange(GameObject.Find("bar").transform.localScale.x, yuzde / 100f, (yuzde + 1) / 100f);
        // At 2.86 s the bar reads 100%; one more frame switches to the menu.
        Program.Kare(1.86f);
        Assert.Equal("100%", Yazi("oran"));
        Program.Kare(Program.Adim);
        Assert.Equal("LevelMenu", Application.loadedLevelName);
    }

    [Fact]
    public void YildizToplam()
    {
        Menu(120);
        Assert.Equal("120", Yazi("YildizToplam"));
        Assert.Equal(120, PlayerPrefs.GetInt("ToplamYildiz"));
    }

    [Fact]
    public void Kilitler()
    {
        // With 110 stars the 50 and 105 locks are gone while 175 and 240 stay; kilitac2 then opens
        // the yeterliyildizyok panel.
        Menu(110);
        Assert.False(Acik("KltAc50") || Acik("KltAc105"));
        Assert.True(Acik("KltAc175") && Acik("KltAc240"));
        Program.Tikla("kilitac2");
        Assert.True(Acik("yeterliyildizyok"));
        Program.Tikla("tamam");
        Assert.False(Acik("yeterliyildizyok"));

        Menu(0);
        // Sets the total by hand so kilitac1 has 105 stars to work with.
        GameObject.Find("MenuTiklama").GetComponent<MenuTiklama>().ToplamAktifYildiz = 105;
        Program.Tikla("kilitac1");
        Assert.False(Acik("KltAc105") || Acik("yeterliyildizyok"));
    }

    [Fact]
    public void Bolumler()
    {
        Menu(0);
        // The level loads on the next frame, so the name still reads LevelMenu right after the
        // click.
        Program.Tikla("buton1");
        Assert.Equal("LevelMenu", Application.loadedLevelName);
        Program.Kare(Program.Adim);
        Assert.Equal("1", Application.loadedLevelName);
        Application.LoadLevel(1);
        // The level number goes in as a string argument and loads at once.
        Program.Tikla("bolum_ac", "3");
        Assert.Equal("3", Application.loadedLevelName);
        Application.LoadLevel(1);
        Program.Tikla("amenu");
        Assert.Equal("Yukleniyor", Application.loadedLevelName);
    }

    [Fact]
    public void Sifirlama()
    {
        Menu(0);
        Program.Tikla("sifirlamapanael");
        Assert.True(Acik("oyunsifirla"));
        Program.Tikla("sifirlamapanaelkapa");
        Assert.False(Acik("oyunsifirla"));
        Program.Tikla("sifirlamapanael");
        PlayerPrefs.SetInt("ToplamYildiz", 7);
        PlayerPrefs.SetInt("bolum", 3);
        Program.Tikla("sifirla");
        Assert.Equal(0, PlayerPrefs.GetInt("ToplamYildiz") + PlayerPrefs.GetInt("bolum"));
        Assert.Equal("LevelMenu", Application.loadedLevelName);
        Assert.False(Acik("oyunsifirla"));
    }

    [Fact]
    public void OdulluIpucu()
    {
        Program.Baslat(0);
        Application.LoadLevel("2");
        Program.Tikla("Reklamac");
        Assert.StartsWith("RewardBasedVideoAd", cikti.ToString());
        Assert.True(Acik("ipucu"));
    }

    [Fact]
    public void GecisReklami()
    {
        Program.Baslat(0);
        Application.LoadLevel("2");
        // One frame runs the level scripts' Start before the clicks.
        Program.Kare(Program.Adim);
        Program.Tikla("ShowFullAds");
        Program.Tikla("ShowFullAds");
        Assert.Equal(2, cikti.ToString().Split('\n').Count(s => s.StartsWith("InterstitialAd")));
    }

    [Fact]
    public void Muzik()
    {
        Menu(0);
        var ilk = muzik.obje;
        // Leaves the menu and returns; the test expects the first music object to remain the only
        // one.
        Application.LoadLevel("1");
        Application.LoadLevel(1);
        Assert.Same(ilk, muzik.obje);
        Assert.Same(ilk.gameObject, Assert.Single(Engine.Objects, o => o.name == "muzik"));
    }
}
