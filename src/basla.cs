/*
 * Holds a hint panel and makes it visible when ipc is called.
 */
using UnityEngine;

public class basla : MonoBehaviour {
    public GameObject ipucu;

    public void ipc()
    {
        ipucu.SetActive(true);
    }
}
