/*
 * Pages through a tutorial made of this object's first nine children, one visible at a time. A
 * left click hides the current page and shows the next, or after the last page hands back to
 * MainMenuManager. A right click steps back a page. ResetPage shows only the first page and, on a
 * first login, clears that flag and saves the settings through a Database coroutine.
 */
using UnityEngine;

public class MenuTutorial : MonoBehaviour {
    public static int currentPage;
    public static MenuTutorial menuTutorial;
    private int totalPages;

    // Use this for initialization
    void Start () {
        currentPage = 0;
        menuTutorial = this;
        totalPages = 9;
    }

    // Update is called once per frame
    void Update () {
		if (gameObject.activeSelf) {
            if (Input.GetMouseButtonDown(0)) {  // CLICK
                transform.GetChild(currentPage).gameObject.SetActive(false);
                currentPage++;
                // From the last page (8), the click makes currentPage 9, equal to totalPages, so
                // no page is shown and the main menu returns.
                if (currentPage < totalPages) {
                    transform.GetChild(currentPage).gameObject.SetActive(true);
                } else {
                    MainMenuManager.manager.BackToMainMenu();
                }
            }
            // A right click on the first page leaves it to MainMenuManager, which goes back to the
            // main menu.
            if (Input.GetMouseButtonUp(1) && currentPage > 0) {    // RIGHT CLICK
                transform.GetChild(currentPage).gameObject.SetActive(false);
                currentPage--;
                if (currentPage > -1) {
                    transform.GetChild(currentPage).gameObject.SetActive(true);
                }
            }
        }
    }

    public void ResetPage() {
        currentPage = 0;
        transform.GetChild(0).gameObject.SetActive(true);
        for (int i = 1; i < totalPages; i++) {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        if (Account.myAccount.accountSettings.firstLogin) {
            Account.myAccount.accountSettings.firstLogin = false;
            Database.dbObj.GetComponent<Database>().StartCoroutine("AddAccountSettings", Account.myAccount.accountSettings);
        }
    }
}
