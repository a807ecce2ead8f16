using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The top menu bar has no behaviour; its Unity event methods are empty.
/// </summary>
public class MenuBar : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
