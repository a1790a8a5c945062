/*
 * Shows one of eight GameObjects at a time and toggles two panels, panel2 and targetWarna, which
 * these methods keep from being open together. Each numbered button first hides all eight through
 * OnTutupsatu, then shows its own, and the two toggles also hide all eight first.
 */
using UnityEngine;

public class GantiGambar : MonoBehaviour
{
    public GameObject satu;
    public GameObject dua;
    public GameObject tiga;
    public GameObject empat;
    public GameObject lima;
    public GameObject enam;
    public GameObject tujuh;
    public GameObject delapan;

    public GameObject panel2;

    public GameObject targetWarna;


    /// <summary>
    /// nulis mirrors panel2 and ganti mirrors targetWarna; opening one side clears the other's
    /// flag, so after OnNulis then OnSeting, the next OnNulis opens panel2 again instead of closing
    /// it.
    /// </summary>
    bool nulis, ganti;

    public GameObject NulisText;
    // Use this for initialization
    void Start()
    {

    }

    public void OnSatu()
    {
        OnTutupsatu();
        satu.SetActive(true);
    }

    public void OnDua()
    {
        OnTutupsatu();
        dua.SetActive(true);
    }

    public void OnTiga()
    {
        OnTutupsatu();
        tiga.SetActive(true);
    }

    public void OnEmpat()
    {
        OnTutupsatu();
        empat.SetActive(true);
    }

    public void OnLima()
    {
        OnTutupsatu();
        lima.SetActive(true);
    }

    public void OnEnam()
    {
        OnTutupsatu();
        enam.SetActive(true);
    }

    public void OnTujuh()
    {
        OnTutupsatu();
        tujuh.SetActive(true);
    }

    public void OnDelapan()
    {
        OnTutupsatu();
        delapan.SetActive(true);
    }

    /// <summary>
    /// Needs all eight fields assigned; it runs before every show, toggle or reset.
    /// </summary>
    void OnTutupsatu()
    {
        satu.SetActive(false);
        dua.SetActive(false);
        tiga.SetActive(false);
        empat.SetActive(false);
        lima.SetActive(false);
        enam.SetActive(false);
        tujuh.SetActive(false);
        delapan.SetActive(false);

    }

    public void OnNulis()
    {
        OnTutupsatu();
        if (nulis == false)
        {
            panel2.SetActive(true);
            targetWarna.SetActive(false);
            ganti = false;
            nulis = true;
        }
        else
        {
            panel2.SetActive(false);
            nulis = false;
        }
    }

    public void OnSeting()
    {
        OnTutupsatu();
        if (ganti == false)
        {
            targetWarna.SetActive(true);
            panel2.SetActive(false);
            nulis = false;
            ganti = true;
        }
        else
        {
            targetWarna.SetActive(false);
            ganti = false;
        }
    }

    /// <summary>
    /// Hides the eight objects only; panel2, targetWarna and both flags keep their state.
    /// </summary>
    public void OnReset()
    {
        OnTutupsatu();
    }
}
