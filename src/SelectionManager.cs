/*
 * Drives the vehicle picker. moveLeft and moveRight step a shared index around four vehicles,
 * showing the matching model and description; vehiclesSelection stores the pick in
 * TruckSwitchManager.SELECTED_TRUCK and loads levelName.
 */
using UnityEngine;

public class SelectionManager : MonoBehaviour {
	public GameObject[] vehicles;
	public GameObject[] descriptions;
	public GameObject boat2Texture;
	public string levelName;
	private int index = 0;
	
	void Awake()
	{
		Time.timeScale = 1f;
		boat2Texture.GetComponent<Renderer> ().material.color = Color.white;
	}
	public void backToMain()
	{
		Application.LoadLevel ("StartMenu");
	}

	public void vehiclesSelection(int num)
	{
		TruckSwitchManager.SELECTED_TRUCK = num;
		Application.LoadLevel (levelName);
	}

	public void changeDiscription(int number)
	{
		for (int i = 0; i < descriptions.Length; i++) {
			if(number==i)
			{
				descriptions[i].SetActive(true);
			}
			else
			{
				descriptions[i].SetActive(false);
			}
		}
	}
	void showAndHide(int number)
	{
		for (int i = 0; i < vehicles.Length; i++) {

			if (number == i) {
				vehicles [i].SetActive (true);
			} else {
				vehicles [i].SetActive (false);
			}
		}
	}

	public void moveLeft()
	{
		// The index wraps within 0–3: left from 0 goes to 3, so vehicles and descriptions are
		// expected to hold four entries.
		if (index <= 0) {
			index = 3;
		} 
		else 
		{
			index--;
		}

		showAndHide (index);
		changeDiscription (index);
		
	}

	public void moveRight()
	{
		if (index >= 3) {
			// Setting -1 then adding one wraps right from 3 to 0.
			index = -1;
			index++;

		} 
		else 
		{
			index++;
		}
		
		showAndHide (index);
		changeDiscription (index);
	}

	public void WeaponSelection()
	{
		Application.LoadLevel("WeaponsShop");
	}
}
