/*
 * Keeps a single persistent music object across scene loads; later copies destroy themselves in
 * Awake.
 */
using UnityEngine;

public class BG_Music : MonoBehaviour
{
    public static BG_Music instance;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        if (instance == null) 
        {
            instance = this;
        }
        else 
        {
            Destroy(gameObject);
        }
    }
}
