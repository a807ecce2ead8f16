using UnityEngine;

public class tempColliderTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// This is called on every frame the pointer is over this object's collider, so the message is
    /// logged again and again.
    /// </summary>
    void OnMouseOver() {
            print("qwerqwer");
    }
}
