/*
 * Unlocks level groups by star count: each threshold (50, 105, 175, 240) has a lock panel that is
 * removed once MenuTiklama's star total reaches it. Shortly after start, panels already earned are
 * destroyed. Each button handler checks one threshold and otherwise shows the not-enough-stars
 * panel, which tamam hides.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelKilitAc : MonoBehaviour {

    public MenuTiklama kltac;
    public GameObject kltacpanel50;
    public GameObject kltacpanel105;
    public GameObject kltacpanel175;
    public GameObject kltacpanel240;
    public GameObject yeterliyildizyok;

    void Start () {
        kltacpanel50 = GameObject.Find("KltAc50");
        kltacpanel105 = GameObject.Find("KltAc105");
        kltacpanel175 = GameObject.Find("KltAc175");
        kltacpanel240 = GameObject.Find("KltAc240");
        // The 0.02 s delay puts this after MenuTiklama's star count, which runs at 0.01 s, so the
        // total it reads is already filled in.
        Invoke("Gecikmeli", 0.02f);
    }
    void Gecikmeli()
    {
        // These checks are independent, not else-if: with 180 stars the 50, 105 and 175 panels are
        // destroyed and only the 240 panel remains.
        if (kltac.ToplamAktifYildiz >= 50)
        {
				Destroy(kltacpanel50.gameObject);
			

        }
        if (kltac.ToplamAktifYildiz >= 105)
        {

				Destroy(kltacpanel105.gameObject);
			

        }
        if (kltac.ToplamAktifYildiz >= 175)
        {

				Destroy(kltacpanel175.gameObject);
			

        }
        if (kltac.ToplamAktifYildiz >= 240)
        {

				Destroy(kltacpanel240.gameObject);
			

        }
    }
    public void kilitac()
    {
        if (kltac.ToplamAktifYildiz >= 50)
        {
				Destroy(kltacpanel50.gameObject);
			

        }
        else
        {
            yeterliyildizyok.SetActive(true);
        }
    }
    public void kilitac1()
    {
        // Unlike kilitac, this handler only deactivates the panel, so the object stays in the
        // scene.
        if (kltac.ToplamAktifYildiz >= 105)
        {
            kltacpanel105.SetActive(false);
            
        }
        else
        {
            yeterliyildizyok.SetActive(true);
        }
    }
    public void kilitac2()
    {
        if (kltac.ToplamAktifYildiz >= 175)
        {
            kltacpanel175.SetActive(false);

        }
        else
        {
            yeterliyildizyok.SetActive(true);
        }
    }
    public void kilitac3()
    {
        if (kltac.ToplamAktifYildiz >= 240)
        {
            kltacpanel240.SetActive(false);

        }
        else
        {
            yeterliyildizyok.SetActive(true);
        }
    }
    public void tamam()
    {
        yeterliyildizyok.SetActive(false);
    }

}
