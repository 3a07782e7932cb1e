/*
 * Spins its object about the back axis at 50 degrees per second.
 */
using UnityEngine;

public class UIRotate : MonoBehaviour
{

    public UIRotate()
    {
    }

    void Start()
    {
 
    }
    void Update()
    {
        transform.Rotate(Vector3.back * Time.deltaTime * 50f);
    }
}
