using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour of its own yet; both Unity callbacks are empty.
/// </summary>
public class MenuSearchForOpponent : MonoBehaviour {

    // Use this for initialization
    void Start () {}

    // Update is called once per frame
    void Update () {}
}
