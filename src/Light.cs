using UnityEngine;
using UnityEngine.UI;

public class Light : MonoBehaviour {


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Sine swings ±0.25 around 0.3, so intensity stays between 0.05 and 0.55.
		this.gameObject.GetComponent<Light> ().GetComponent<UnityEngine.Light> ().intensity = Mathf.Sin (Time.realtimeSinceStartup * 10f) * 0.25f + 0.3f;

	}
}
