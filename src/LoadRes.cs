using UnityEngine;

public class LoadRes : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public GameObject LoadAsync()
    {
        // LoadAsync returns at once, so asset is normally still null here; the request is not
        // awaited.
        ResourceRequest _request = Resources.LoadAsync("games/Prefabs/prop/volcano");
        if (_request != null)
        {
            return _request.asset as GameObject;
        }

        return null;
    }
}
