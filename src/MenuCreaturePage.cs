using UnityEngine.UI;
using UnityEngine;

public class MenuCreaturePage : MonoBehaviour {
    // Use this for initialization
    void Start () { }

    // Update is called once per frame
    void Update () { }

    /// <summary>
    /// Hides the Canvas child at index 2 and shows the one at index 1, so it depends on the child
    /// order under the object named "Canvas".
    /// </summary>
    public void GoToMainMenu() {
        GameObject.Find("Canvas").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
    }
}
