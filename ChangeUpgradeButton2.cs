/*
 * Sets this object's own Text to "Go Back" and hides Button while Panel2 is active; otherwise it
 * restores "Auto Upgrades" and shows Button again.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ChangeUpgradeButton2 : MonoBehaviour
{
	public static Text textField;

	public GameObject Button;

	public GameObject Panel2;

	public void Start ()
	{
	}

	public void Update ()
	{
	}

	public void ChangeText2 ()
	{
		if (Panel2.activeSelf) {
			textField = (Text)GetComponent(typeof(Text));
			textField.text = "Go Back";
			Button.SetActive(false);
		}
		else {
			textField = (Text)GetComponent(typeof(Text));
			textField.text = "Auto Upgrades";
			Button.SetActive(true);
		}
	}

	public void Main ()
	{
	}
}
