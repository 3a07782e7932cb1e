/*
 * Holds one texture reference, which is null until something assigns it.
 */
using UnityEngine;

public class ScreenData
{
    public Texture2D texture = null;
}
