using UnityEngine;
using UnityEngine.UI;

public class MenuGameInfo : MonoBehaviour {
    public int gameID;

    // Use this for initialization
    void Start () {
        GetComponent<RectTransform>().localScale = Vector3.one;
    }

    // Update is called once per frame
    void Update () {}

    public void LoadGame() {
        // Starts the coroutine by name on the shared MainMenuManager, so it keeps running if this
        // entry is destroyed while loading.
        MainMenuManager.manager.StartCoroutine("LoadGame", gameID);
    }
}
