/*
 * Main asset of a picture bundle: a texture plus the width and height the downloader copies.
 */
using UnityEngine;

public class TextureHolder : ScriptableObject
{
    public int width;
    public int height;
    public Texture2D texture;

    public TextureHolder(Texture2D _tex, int _width, int _height)
    {
        texture = _tex;
        width = _width;
        height = _height;
    }
}
