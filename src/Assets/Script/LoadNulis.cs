/*
 * Edits two lines of 3D text from a panel: OnClick copies the two input fields into the TextMesh
 * objects and closes panel2. Each colour button tints one TextMesh together with its matching UI
 * Text, so the two stay the same colour. Methods without the Dua suffix act on the first line,
 * those with it on the second.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadNulis : MonoBehaviour
{
    public InputField inputDigit1;
    public InputField inputDigit2;

    public Text inptText1;
    public Text inptText2;

    Vector3 originalPos;

    public GameObject Target;

    public GameObject panel2;

    public TextMesh text1;
    public TextMesh text2;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnClick()
    {
        // Empty input fields produce empty 3D text; the text is copied as typed, with no trimming
        // or length check.
        text1.text = inputDigit1.text;
        text2.text = inputDigit2.text;
        panel2.SetActive(false);
    }

    public void OnRed()
    {
        text1.color = Color.red;
        inptText1.color = Color.red;
    }

    public void OnKuning()
    {
        text1.color = Color.yellow;
        inptText1.color = Color.yellow;
    }

    public void OnHijau()
    {
        text1.color = Color.green;
        inptText1.color = Color.green;
    }
    public void OnBiru()
    {
        text1.color = Color.blue;
        inptText1.color = Color.blue;
    }

    public void OnHitam()
    {
        text1.color = Color.black;
        inptText1.color = Color.black;
    }

    public void OnPink()
    {
        // Color.magenta is (1, 0, 1, 1), the value OnPink applies.
        text1.color = Color.magenta;
        inptText1.color = Color.magenta;
    }

    public void OnPutih()
    {
        text1.color = Color.white;
        inptText1.color = Color.white;
    }

    public void OnRedDua()
    {
        text2.color = Color.red;
        inptText2.color = Color.red;
    }

    public void OnKuningDua()
    {
        text2.color = Color.yellow;
        inptText2.color = Color.yellow;
    }

    public void OnHijauDua()
    {
        text2.color = Color.green;
        inptText2.color = Color.green;
    }
    public void OnBiruDua()
    {
        text2.color = Color.blue;
        inptText2.color = Color.blue;
    }

    public void OnHitamDua()
    {
        text2.color = Color.black;
        inptText2.color = Color.black;
    }

    public void OnPinkDua()
    {
        text2.color = Color.magenta;
        inptText2.color = Color.magenta;
    }

    public void OnPutihDua()
    {
        text2.color = Color.white;
        inptText2.color = Color.white;
    }

    /// <summary>
    /// Clears the UI Text, input fields and 3D text for both lines but leaves their colours as last
    /// set, then closes panel2.
    /// </summary>
    public void OnRest()
    {
        inptText1.text = string.Empty;
        inptText2.text = string.Empty;
        inputDigit1.text = string.Empty;
        inputDigit2.text = string.Empty;
        text1.text = string.Empty;
        text2.text = string.Empty;
        panel2.SetActive(false);
    }
}
