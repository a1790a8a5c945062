// The app's scene, built in code as Unity would load it, each script's fields wired as the inspector
// wires them, and each panel shown or hidden as the app opens.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    // Every object of the scene by name, shown or hidden.
    public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// Order matters: index i names art[i] in Build, which is wired to ChangeCollor and GantiGambar
    /// in this order, and only index 0 starts shown.
    /// </summary>
    public static readonly string[] artNames = { "hariraya", "indo", "trimaksih", "ultah", "nice", "tenggelamkan", "goodluck", "sendiri" };

    public static void Build()
    {
        // Build can run again (each test calls it), so the last scene's objects are destroyed
        // first. The stub hides them and drops them from the frame loop, so their scripts get no
        // more frames.
        foreach (GameObject old in objects.Values)
        {
            GameObject.Destroy(old);
        }
        objects.Clear();

        MeshRenderer ground = Add("CubeB", true).AddComponent<MeshRenderer>();
        GameObject[] art = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            art[i] = Add(artNames[i], i == 0);
            art[i].AddComponent<MeshRenderer>();
        }

        GameObject text1 = Add("Text1", true);
        GameObject text2 = Add("Text2", true);
        // These renderers give a font change a material to replace, as the font test checks.
        text1.AddComponent<MeshRenderer>();
        text2.AddComponent<MeshRenderer>();
        GameObject panel1 = Add("Panel1", true);
        GameObject panel2 = Add("Panel2", false);
        GameObject panelArt = Add("PanelArt", true);
        GameObject panelMobil = Add("PanelMobil", false);

        // Components are added to objects that are already active, so each script gets OnEnable
        // before the fields below are set. Start comes only with the first frame, after all the
        // wiring.
        FontChanged font = text1.AddComponent<FontChanged>();
        // These two TextMesh objects are shared with LoadNulis below, so writing and a font change
        // act on the same texts.
        font._tridiText1 = text1.AddComponent<TextMesh>();
        font._tridiText2 = text2.AddComponent<TextMesh>();
        font.panel1 = Add("PanelFont", false);
        font.panel2 = panel2;

        // Both category buttons get the same two panels; which one each shows is left to the
        // script.
        foreach (string button in new string[] { "GantiObjMbl", "GantiObj" })
        {
            ChangeObjectPilihan choice = Add(button, true).AddComponent<ChangeObjectPilihan>();
            choice.panelArt = panelArt;
            choice.panelMobil = panelMobil;
        }

        Add("CaptureAndSave", true).AddComponent<CaptureAndSave>();
        GameObject scripts = Add("Scripts", true);
        scripts.AddComponent<Capture>().panel1 = panel1;

        ChangeCollor colour = scripts.AddComponent<ChangeCollor>();
        colour.hariraya = art[0].GetComponent<Renderer>();
        colour.indo = art[1].GetComponent<Renderer>();
        colour.trimaksih = art[2].GetComponent<Renderer>();
        colour.ultah = art[3].GetComponent<Renderer>();
        colour.nice = art[4].GetComponent<Renderer>();
        colour.tenggelamkan = art[5].GetComponent<Renderer>();
        colour.goodluck = art[6].GetComponent<Renderer>();
        colour.sendiri = art[7].GetComponent<Renderer>();
        colour.ground = ground;

        GantiGambar gambar = scripts.AddComponent<GantiGambar>();
        gambar.satu = art[0];
        gambar.dua = art[1];
        gambar.tiga = art[2];
        gambar.empat = art[3];
        gambar.lima = art[4];
        gambar.enam = art[5];
        gambar.tujuh = art[6];
        gambar.delapan = art[7];
        gambar.panel2 = panel2;
        gambar.targetWarna = Add("TargetWarna", false);

        LoadNulis nulis = scripts.AddComponent<LoadNulis>();
        nulis.inputDigit1 = Add("InputDigit1", true).AddComponent<InputField>();
        nulis.inputDigit2 = Add("InputDigit2", true).AddComponent<InputField>();
        nulis.inptText1 = Add("InptText1", true).AddComponent<Text>();
        nulis.inptText2 = Add("InptText2", true).AddComponent<Text>();
        nulis.panel2 = panel2;
        nulis.text1 = font._tridiText1;
        nulis.text2 = font._tridiText2;
    }

    /// <summary>
    /// The GameObject starts active and is then set as asked, so a hidden object's later components
    /// get no OnEnable until it is shown.
    /// </summary>
    static GameObject Add(string name, bool active)
    {
        GameObject added = new GameObject(name);
        added.SetActive(active);
        objects[name] = added;
        return added;
    }
}
