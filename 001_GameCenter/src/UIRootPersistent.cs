/*
 * Keeps its GameObject alive across scene loads.
 */
using UnityEngine;

public class UIRootPersistent : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
