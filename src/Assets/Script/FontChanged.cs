/*
 * Changes the font of two 3D text meshes from a set of UI buttons, each loading a Font asset by a
 * one-letter name from a Resources folder. Every click handler follows the same steps: take the
 * font's material, put it on this object's MeshRenderer, assign the font to both TextMesh fields,
 * then start OnBukaTutup. That coroutine hides panel1 half a second later.
 */
using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FontChanged : MonoBehaviour
{
    public Material mat1;
    public Material mat2;
    public Material mat3;
    public Material mat4;
    public Material mat5;
    public Material mat6;
    public Material mat7;
    public Material mat8;
    public Material mat9;

    public TextMesh _tridiText1;
    public TextMesh _tridiText2;

    public GameObject panel1;
    public GameObject panel2;


    public void OnClickA()
    {
        // Resources.Load returns null when no Font with this name exists in a Resources folder,
        // and reading .material then throws before anything changes.
        mat1 = Resources.Load<Font>("a").material;
        // The renderer needs the font's own material, since TextMesh draws glyphs from that font's
        // texture; setting only the font would keep the old glyph texture.
        GetComponent<MeshRenderer>().material = mat1;
        // The font is loaded again for each TextMesh; both end up with the same asset the material
        // came from.
        _tridiText1.font = Resources.Load<Font>("a");
        _tridiText2.font = Resources.Load<Font>("a");
        StartCoroutine(OnBukaTutup());
    }

    public void OnClickB()
    {
        mat1 = Resources.Load<Font>("b").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("b");
        _tridiText2.font = Resources.Load<Font>("b");
        StartCoroutine(OnBukaTutup());
    }

    public void OnClickC()
    {
        mat1 = Resources.Load<Font>("c").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("c");
        _tridiText2.font = Resources.Load<Font>("c");
        StartCoroutine(OnBukaTutup());
    }

    public void OnClickD()
    {
        mat1 = Resources.Load<Font>("d").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("d");
        _tridiText2.font = Resources.Load<Font>("d");
        StartCoroutine(OnBukaTutup());
    }

    public void OnClickE()
    {
        mat1 = Resources.Load<Font>("e").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("e");
        _tridiText2.font = Resources.Load<Font>("e");
        StartCoroutine(OnBukaTutup());
    }

    public void OnClickF()
    {
        mat1 = Resources.Load<Font>("f").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("f");
        _tridiText2.font = Resources.Load<Font>("f");
        StartCoroutine(OnBukaTutup());
    }

    public void OnClickG()
    {
        mat1 = Resources.Load<Font>("g").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("g");
        _tridiText2.font = Resources.Load<Font>("g");
        StartCoroutine(OnBukaTutup());
    }
    public void OnClickH()
    {
        mat1 = Resources.Load<Font>("h").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("h");
        _tridiText2.font = Resources.Load<Font>("h");
        StartCoroutine(OnBukaTutup());
    }

    public void OnClickI()
    {
        mat1 = Resources.Load<Font>("i").material;
        GetComponent<MeshRenderer>().material = mat1;
        _tridiText1.font = Resources.Load<Font>("i");
        _tridiText2.font = Resources.Load<Font>("i");
        StartCoroutine(OnBukaTutup());
    }

    /// <summary>
    /// The 0.5 second wait leaves panel1 visible briefly after the choice before hiding it; panel2
    /// is not touched here.
    /// </summary>
    IEnumerator OnBukaTutup()
    {
        yield return new WaitForSeconds(.5f);
        panel1.SetActive(false);
    }


}
