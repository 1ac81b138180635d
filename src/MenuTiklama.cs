/*
 * Runs the level menu. It counts unlocked stars, saves and shows the total, and preloads scene "1"
 * so buton1 can activate it later. It also handles direct scene loads and the reset-progress
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuTiklama : MonoBehaviour {
    public GameObject oyunsifirla;
    AsyncOperation async;
    public Text YildizToplam;

    public GameObject[] YildizBut;
    public int ToplamAktifYildiz;
    void Start ()
    {

        YildizBut = GameObject.FindGameObjectsWithTag("Starts");

        // Counting is put off by 0.01 s; LevelKilitAc reads the total at 0.02 s.
        Invoke("Gecikmeli",0.01f);



        async = Application.LoadLevelAsync("1"); 
        async.allowSceneActivation = false;

    }
    void Gecikmeli()
    {
        for (int i = 0; i < YildizBut.Length; i++)
        {
            // Each interactable star button adds one, so 7 interactable buttons out of 12 add 7 to
            // the inspector value. The running total is saved under ToplamYildiz.
            if (YildizBut[i].GetComponent<Button>().interactable == true)
            {
                ToplamAktifYildiz++;
                PlayerPrefs.SetInt("ToplamYildiz", ToplamAktifYildiz);


            }

        }
        YildizToplam.text = string.Empty + ToplamAktifYildiz;
    }

    public void buton1()
    {
        async.allowSceneActivation = true;
    }


    public void bolum_ac(string bolum_ismi)
    {
       
      Application.LoadLevel(bolum_ismi);
           
    }


    public void amenu()
    {
        Application.LoadLevel(0);
    }

    public void sifirla()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(1);
    }

    public void sifirlamapanael()
    {
        oyunsifirla.gameObject.SetActive(true);
    }

    public void sifirlamapanaelkapa()
    {
        oyunsifirla.gameObject.SetActive(false);
    }
}
