using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the player as a user would: a scene, then the lines typed on its standard input.
public abstract class OyunTesti
{
    protected OyunTesti()
    {
        File.Delete(PlayerPrefs.dosya);
        ZiplamaKontrolu.canJump = true;
    }

    // What the player printed since the last Oynat.
    protected static StringWriter cikti;

    protected static void Oynat(string sahne, params string[] komutlar)
    {
        cikti = new StringWriter();
        Console.SetOut(cikti);
        Console.SetIn(new StringReader(string.Join("\n", komutlar)));
        Oyuncu.Main(new[] { sahne });
    }

    protected static void Komut(params string[] komutlar)
    {
        foreach (string komut in komutlar)
            Oyuncu.Komut(komut);
    }

    protected static void Sahne2KilidiAcik()
    {
        File.WriteAllText(PlayerPrefs.dosya, "BelleTra.Orgo.Sahne2=Evet\n");
    }

    protected static GameObject Nesne(string ad)
    {
        return GameObject.sahne.First(n => n.name == ad);
    }

    protected static string Doku(GameObject nesne)
    {
        return nesne.renderer.material.mainTexture.name;
    }
}
