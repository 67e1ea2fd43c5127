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
        // Reading asset before the request is done waits for the load to finish.
        ResourceRequest _request = Resources.LoadAsync("games/Prefabs/prop/volcano");
        if (_request != null)
        {
            return _request.asset as GameObject;
        }

        return null;
    }
}
