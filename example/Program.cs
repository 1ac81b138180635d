// The player's part: builds each scene's objects as its scene file would, runs the frames and
// turns each input line (a script's public method and an optional argument) into a click.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Length of one frame in seconds; Kare turns a duration into a count of these steps.
    /// </summary>
    public const float Adim = 0.02f;
    /// <summary>
    /// Star count given at start; Kur makes that many of the 240 star buttons interactable.
    /// </summary>
    static int yildiz;

    public static void Main(string[] args)
    {
        Baslat(args.Length > 0 ? int.Parse(args[0]) : 0);
        Kare(1);
        Yaz();
        // Four seconds in all; the Yukleme test shows the menu loads at about 2.88 s.
        Kare(3);
        Yaz();
        // parca[1..] holds the arguments, and is empty when the line is just a method name.
        for (string satir; (satir = Console.ReadLine()) != null;)
        {
            var parca = satir.Split(' ');
            if (!Tikla(parca[0], parca[1..])) { Console.WriteLine("no " + parca[0]); continue; }
            // 25 frames let invokes, coroutines and scene loads set off by the click run.
            Kare(0.5f);
            Yaz();
        }
    }

    public static void Baslat(int yildizSayisi)
    {
        yildiz = yildizSayisi;
        (Engine.Scenes, Engine.Build) = (new[] { "Yukleniyor", "LevelMenu" }, Kur);
        Application.LoadLevel(0);
    }

    public static void Kare(float sure)
    {
        // Rounds to the nearest whole frame: 1.86 s gives 93 steps, and anything under 0.01 s
        // gives none.
        for (int i = (int)MathF.Round(sure / Adim); i > 0; i--) Engine.Step(Adim);
    }

    public static bool Tikla(string metot, params string[] arg)
    {
        // The first component, in creation order, that declares the public method gets the call;
        // DeclaredOnly skips inherited MonoBehaviour methods. The strings go in unchanged, so the
        // parameters must match them in count and type or Invoke throws.
        foreach (var c in Engine.Objects.SelectMany(o => o.components))
            if (c.GetType().GetMethod(metot, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) is MethodInfo m)
            {
                m.Invoke(c, arg);
                return true;
            }
        return false;
    }

    static void Yaz()
    {
        Console.WriteLine("[" + Application.loadedLevelName + "]");
        foreach (var o in Engine.Objects.Where(o => o.activeSelf && o.tag != "Starts"))
            Console.WriteLine("  " + o.name + (o.GetComponent<Text>() is Text t ? ": " + t.text : ""));
    }

    static void Kur(string sahne)
    {
        if (sahne == "Yukleniyor")
        {
            var y = new GameObject("Yukleniyorr").AddComponent<Yukleniyorr>();
            y.oran = new GameObject("oran").AddComponent<Text>();
            y.bar = new GameObject("bar");
        }
        else if (sahne == "LevelMenu")
        {
            new GameObject("muzik").AddComponent<muzik>();
            // With yildiz 120, Yildiz0 to Yildiz119 are interactable and the rest are not.
            for (int i = 0; i < 240; i++)
                new GameObject("Yildiz" + i) { tag = "Starts" }.AddComponent<Button>().interactable = i < yildiz;
            var menu = new GameObject("MenuTiklama").AddComponent<MenuTiklama>();
            menu.YildizToplam = new GameObject("YildizToplam").AddComponent<Text>();
            menu.oyunsifirla = Panel("oyunsifirla");
            var kilit = new GameObject("LevelKilitAc").AddComponent<LevelKilitAc>();
            kilit.kltac = menu;
            foreach (var esik in new[] { 50, 105, 175, 240 }) new GameObject("KltAc" + esik);
            kilit.yeterliyildizyok = Panel("yeterliyildizyok");
        }
        else
        {
            var bolum = new GameObject("basla").AddComponent<basla>();
            bolum.ipucu = Panel("ipucu");
            new GameObject("AdMobOdullu").AddComponent<AdMobOdullu>().İpUcuSonrasi = bolum;
            new GameObject("AdMobOdulluiki").AddComponent<AdMobOdulluiki>();
        }
    }

    static GameObject Panel(string ad)
    {
        var panel = new GameObject(ad);
        panel.SetActive(false);
        return panel;
    }
}
