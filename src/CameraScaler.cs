/*
 * On Start, scales this object per axis by the screen size over a 1024×600 base, and multiplies
 * the main camera's orthographic size by the height ratio; a 1200-pixel-high screen doubles both.
 */
using UnityEngine;

public class CameraScaler : MonoBehaviour
{
    public int baseWidth = 1024;
    public int baseHeight = 600;

    private Transform _tran;

    private void Awake()
    {
        _tran = transform;
    }

    private void Start()
    {
        var orthographicSize = Camera.main.orthographicSize;
        var widthScale = (Screen.width * 1.0f / baseWidth) * 1f;
        var heightScale = (Screen.height * 1.0f / baseHeight) * 1f;
        _tran.localScale = new Vector3(widthScale, heightScale, 1);
        Camera.main.orthographicSize = orthographicSize * heightScale;
    }
}
