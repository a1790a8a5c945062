/*
 * Switches between panelArt and panelMobil when the object carrying this script is clicked,
 * choosing the direction from that object's name; any other name leaves both panels unchanged.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeObjectPilihan : MonoBehaviour, IPointerClickHandler
{
    public GameObject panelArt;

    public GameObject panelMobil;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void OnPointerClick(PointerEventData data)
    {
        if (gameObject.name == "GantiObjMbl")
        {
            panelArt.SetActive(false);
            panelMobil.SetActive(true);
        }
        else if (gameObject.name == "GantiObj")
        {
            panelArt.SetActive(true);
            panelMobil.SetActive(false);
        }
    }
}
