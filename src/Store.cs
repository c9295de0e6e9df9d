/*
 * Drives the store panel: it sets every price label to BUY on start, scales the buttons in, starts
 * a purchase by an index into InAppPurchaseManager.allSkus and, on close, restores the title
 * camera and menu.
 */
using UnityEngine;
using UnityEngine.UI;
public class Store : MonoBehaviour
{

    public GameObject TitleCam;
    public Text[] BuyPrices;
    public GameObject[] AllButtons;
    public GameObject Particle;

    void Start()
    {
        for (int l = 0; l < BuyPrices.Length; l++)
        {
            BuyPrices[l].text = "BUY";
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
        if (TitleCam)
        {
            TitleCam.SetActive(true);
            Camera.main.gameObject.SendMessage("ShowMenu");
            PlusButtonsAPIExample.mee.ShoweButtons();
        }
        if (Particle)
            Particle.SetActive(true);
    }

    public void Buy(int product)
    {
        Debug.Log("buy" + product);
        // product has to be a valid index into allSkus; an out-of-range value throws before any
        // purchase starts.
        GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[product]);
    }

    public void TweenStore()
    {
        for (int l = 0; l < AllButtons.Length; l++)
        {
            iTween.ScaleFrom(AllButtons[l], iTween.Hash("x", 0.4f, "time", 0.3f, "easetype", iTween.EaseType.easeOutSine));
        }
    }
}
