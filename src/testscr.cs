using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each frame writes the remembered choice into the animator's integer "param", so the state holds
/// until another of Z, X or C is pressed.
/// </summary>
public class testscr : MonoBehaviour {

    public Animator anim;
    private int par;

    // Use this for initialization
    void Start() {
        par = 1;
    }

    // Update is called once per frame
    void Update() {

        // The keys are checked in order Z, X, C; if several go down on the same frame, the first
        // one in that order wins.
        if (Input.GetKeyDown(KeyCode.Z)) {
            par = 1;
        }else if (Input.GetKeyDown(KeyCode.X)) {
            par = 2;
        } else if (Input.GetKeyDown(KeyCode.C)) {
            par = 3;
        } 

        // The parameter is set on every frame, not just when a key is pressed, and anim must be
        // assigned or this line throws.
        anim.SetInteger("param", par);
    }
}
