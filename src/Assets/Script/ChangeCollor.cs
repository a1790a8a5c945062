/*
 * Recolours a fixed set of eight text renderers and a ground object named CubeB from UI buttons.
 * Every text colour method writes one opaque Color32 to all eight renderers, so they always share
 * a colour. The public wrappers ending in Tiga expose those private setters to UI events. The
 * first FixedUpdate applies the starting colour once through OnPertama, guarded by the pertama
 * flag, and ground colours are applied separately by looking up CubeB by name on each button
 * press.
 */
using UnityEngine;

public class ChangeCollor : MonoBehaviour
{
    /// <summary>
    /// False until the first FixedUpdate has applied the starting colour; after that OnPertama does
    /// nothing.
    /// </summary>
    bool pertama;
    public Renderer hariraya;
    public Renderer indo;
    public Renderer trimaksih;
    public Renderer ultah;
    public Renderer nice;
    public Renderer tenggelamkan;
    public Renderer goodluck;
    public Renderer sendiri;
    public Renderer ground;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// FixedUpdate runs once per physics step, so OnPertama is checked every step but acts only on
    /// the first.
    /// </summary>
    void FixedUpdate()
    {
        OnPertama();
    }

    void OnPertama()
    {
        if (pertama == false)
        {
            OnMerah();
            pertama = true;
        }
    }

    /// <summary>
    /// Public entry points for UI buttons; each simply forwards to the matching private setter
    /// below.
    /// </summary>
    public void OnRedTiga()
    {
        OnMerah();
    }

    public void OnKuningTiga()
    {
        OnKuning();
    }

    public void OnHijauTiga()
    {
        OnHijau();
    }

    public void OnBiruTiga()
    {
        OnBiru();
    }

    public void OnHitamTiga()
    {
        OnHitam();
    }
    public void OnPinkTiga()
    {
        OnPink();
    }

    public void OnPutihTiga()
    {
        OnPutih();
    }

    /// <summary>
    /// All eight renderer fields must be assigned in the Inspector; an empty one throws partway
    /// through, after the earlier renderers have already changed colour.
    /// </summary>
    void OnMerah()
    {
        // Color32 channels run 0 to 255 and convert to Color by dividing by 255, so (255, 6, 6,
        // 255) becomes about (1, 0.024, 0.024, 1); alpha 255 keeps the text fully opaque.
        hariraya.material.color = new Color32(255, 6, 6, 255);
        indo.material.color = new Color32(255, 6, 6, 255);
        trimaksih.material.color = new Color32(255, 6, 6, 255);
        tenggelamkan.material.color = new Color32(255, 6, 6, 255);
        sendiri.material.color = new Color32(255, 6, 6, 255);
        nice.material.color = new Color32(255, 6, 6, 255);
        goodluck.material.color = new Color32(255, 6, 6, 255);
        ultah.material.color = new Color32(255, 6, 6, 255);
    }

    /// <summary>
    /// Same pattern as OnMerah with a yellow value; every setter touches the same eight renderers.
    /// </summary>
    void OnKuning()
    {
        hariraya.material.color = new Color32(243, 255, 32, 255);
        indo.material.color = new Color32(243, 255, 32, 255);
        trimaksih.material.color = new Color32(243, 255, 32, 255);
        tenggelamkan.material.color = new Color32(243, 255, 32, 255);
        sendiri.material.color = new Color32(243, 255, 32, 255);
        nice.material.color = new Color32(243, 255, 32, 255);
        goodluck.material.color = new Color32(243, 255, 32, 255);
        ultah.material.color = new Color32(243, 255, 32, 255);
    }

    void OnHijau()
    {
        hariraya.material.color = new Color32(13, 255, 35, 255);
        indo.material.color = new Color32(13, 255, 35, 255);
        trimaksih.material.color = new Color32(13, 255, 35, 255);
        tenggelamkan.material.color = new Color32(13, 255, 35, 255);
        sendiri.material.color = new Color32(13, 255, 35, 255);
        nice.material.color = new Color32(13, 255, 35, 255);
        goodluck.material.color = new Color32(13, 255, 35, 255);
        ultah.material.color = new Color32(13, 255, 35, 255);
    }

    void OnBiru()
    {
        hariraya.material.color = new Color32(93, 53, 255, 255);
        indo.material.color = new Color32(93, 53, 255, 255);
        trimaksih.material.color = new Color32(93, 53, 255, 255);
        tenggelamkan.material.color = new Color32(93, 53, 255, 255);
        sendiri.material.color = new Color32(93, 53, 255, 255);
        nice.material.color = new Color32(93, 53, 255, 255);
        goodluck.material.color = new Color32(93, 53, 255, 255);
        ultah.material.color = new Color32(93, 53, 255, 255);
    }

    /// <summary>
    /// A near-black grey, (28, 28, 28), rather than pure black.
    /// </summary>
    void OnHitam()
    {
        hariraya.material.color = new Color32(28,28,28,255);
        indo.material.color = new Color32(28, 28, 28, 255);
        trimaksih.material.color = new Color32(28, 28, 28, 255);
        tenggelamkan.material.color = new Color32(28, 28, 28, 255);
        sendiri.material.color = new Color32(28, 28, 28, 255);
        nice.material.color = new Color32(28, 28, 28, 255);
        goodluck.material.color = new Color32(28, 28, 28, 255);
        ultah.material.color = new Color32(28, 28, 28, 255);
    }

    void OnPink()
    {
        hariraya.material.color = new Color32(255, 41, 214, 255);
        indo.material.color = new Color32(255, 41, 214, 255);
        trimaksih.material.color = new Color32(255, 41, 214, 255);
        tenggelamkan.material.color = new Color32(255, 41, 214, 255);
        sendiri.material.color = new Color32(255, 41, 214, 255);
        nice.material.color = new Color32(255, 41, 214, 255);
        goodluck.material.color = new Color32(255, 41, 214, 255);
        ultah.material.color = new Color32(255, 41, 214, 255);
    }

    void OnPutih()
    {
        // Every channel at 255, pure white.
        hariraya.material.color = new Color32(255, 255, 255, 255);
        indo.material.color = new Color32(255, 255, 255, 255);
        trimaksih.material.color = new Color32(255, 255, 255, 255);
        tenggelamkan.material.color = new Color32(255, 255, 255, 255);
        sendiri.material.color = new Color32(255, 255, 255, 255);
        nice.material.color = new Color32(255, 255, 255, 255);
        goodluck.material.color = new Color32(255, 255, 255, 255);
        ultah.material.color = new Color32(255, 255, 255, 255);
    }

    /// <summary>
    /// Each ground method searches the scene on every call for an active object named CubeB, which
    /// must carry a Renderer; GameObject.Find returns null when no such active object exists.
    /// </summary>
    public void OnGroundGray()
    {
        GameObject.Find("CubeB").GetComponent<Renderer>().material.color = new Color32(98, 98, 98, 255);
    }
    public void OnGroundWhite()
    {
        // A light grey, (216, 216, 216), brighter than the (98, 98, 98) of OnGroundGray.
        GameObject.Find("CubeB").GetComponent<Renderer>().material.color = new Color32(216, 216, 216, 255);
    }
    public void OnGroundBlack()
    {
        GameObject.Find("CubeB").GetComponent<Renderer>().material.color = new Color32(36, 36, 36, 255);
    }
    public void OnGroundMagen()
    {
        GameObject.Find("CubeB").GetComponent<Renderer>().material.color = new Color32(141, 37, 176, 255);
    }
    public void OnGroundGreen()
    {
        GameObject.Find("CubeB").GetComponent<Renderer>().material.color = new Color32(129, 255, 79, 255);
    }
    public void OnGroundPink()
    {
        GameObject.Find("CubeB").GetComponent<Renderer>().material.color = new Color32(248, 38, 233, 255);
    }
    public void OnGroundyellow()
    {
        GameObject.Find("CubeB").GetComponent<Renderer>().material.color = new Color32(236, 255, 146, 255);
    }
}
