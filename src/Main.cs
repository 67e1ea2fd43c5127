using UnityEngine;
using Games.Core;
using UnityEngine.Networking;

public class Main : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
