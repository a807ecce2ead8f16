using UnityEngine;
using UnityEngine.UI;

public partial class LoginManager : Coroutines
{
	// The IP and activation panels sit under the login canvas, hidden until a login answer asks
	// for one of them.
	void ClearLoginFlags()
	{
		canvasLogin.transform.Find("IPPanel").gameObject.SetActive(false);
		canvasLogin.transform.Find("ActivationPanel").gameObject.SetActive(false);
	}

	void ClearAlerts()
	{
		alertField.text = string.Empty;
	}

	// The IP panel holds the field for the IP password that ConfirmIP sends.
	public void ShowIPPanel()
	{
		canvasLogin.transform.Find("IPPanel").gameObject.SetActive(true);
	}

	void ShowActivationPanel()
	{
		canvasLogin.transform.Find("ActivationPanel").gameObject.SetActive(true);
	}
}
