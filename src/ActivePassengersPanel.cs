/*
 * Switches on the assigned passenger-loading object whenever its public method is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivePassengersPanel : MonoBehaviour {

    public GameObject PassengersLoadingBtn;

	public void ActivePassengersLoadingPanel () {
        PassengersLoadingBtn.SetActive(true);
	}
	
	
}
