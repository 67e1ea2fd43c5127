/*
 * Sizes its own RectTransform on Awake with Utils.GetSizeDelta(false), unlike SceneFit, which
 * resizes the first child.
 */
using UnityEngine;

public class LoginBg : MonoBehaviour
{
    void Awake()
    {
        RectTransform rTran = transform.GetComponent<RectTransform>();
        rTran.sizeDelta = Utils.GetSizeDelta(false);
    }
}
