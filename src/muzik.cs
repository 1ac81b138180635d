/*
 * Keeps the first instance alive across scene loads and destroys the GameObject of any later copy.
 */
using UnityEngine;
using System;

[Serializable]
public partial class muzik : MonoBehaviour
{
    public static muzik obje;

    public virtual void Awake()
    {
        if (obje == null)
        {
            // Only the first instance to wake claims the static reference.
            obje = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (this != obje)
                Destroy(gameObject);
        }
    }
}
