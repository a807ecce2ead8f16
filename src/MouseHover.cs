/*
 * Fills and toggles the lobby's shared hover box. On enter it shows the box with the title in its
 * first child and the text in its second, and on exit it hides the box.
 */
using UnityEngine;
using UnityEngine.UI;

public class MouseHover : MonoBehaviour {
    public string title;
    public string text;
    public Creature creature = null;

    // Use this for initialization
    void Start () { }

    // Update is called once per frame
    void Update () { }

    public void MouseEnter() {
        LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(true);
        string finalString = text;

        // replace placeholders with proper text
        if (creature != null) {
            // Only the literal token [Creature] is swapped for the creature's name; without a
            // creature the token stays as written.
            finalString = finalString.Replace("[Creature]", creature.nameString);
        }

        LobbyManager.lobbyManager.mouseTextBox.GetChild(0).GetComponent<Text>().text = title;
        LobbyManager.lobbyManager.mouseTextBox.GetChild(1).GetComponent<Text>().text = finalString;
    }

    public void MouseExit() {
        LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(false);
    }

    public void MouseOver() {}
}
