/*
 * Shows a timed loading bar while LevelMenu loads in the background, and activates that scene once
 * the display reaches 100%.
 */
using UnityEngine;
using UnityEngine.UI;
public class Yukleniyorr : MonoBehaviour {
    AsyncOperation async;
    public float sayi;
    public Text oran;
    public GameObject bar;
    public amenu yukleme;
    void Start () {
        async = Application.LoadLevelAsync("LevelMenu");
        async.allowSceneActivation = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (sayi < 100)
        {
            // The bar gains 35 units per second, so starting from 0 it fills in about 2.9 s
            // whatever the real load progress.
            sayi += Time.deltaTime * 35;

        }
        if (sayi >= 100)
        {
            sayi = 100;
            async.allowSceneActivation = true;
        }
        oran.text = string.Empty+(int)sayi+"%";
        bar.transform.localScale = new Vector3(sayi / 100, 1, 1);
    }
}
