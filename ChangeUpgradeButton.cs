/*
 * Sets this object's own Text to "Go Back" and hides Button2 while Panel is active; otherwise it
 * restores "Upgrades" and shows Button2 again.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ChangeUpgradeButton : MonoBehaviour
{
	public static Text textField;

	public GameObject Panel;

	public GameObject Button2;

	public void Start ()
	{
	}

	public void Update ()
	{
	}

	public void ChangeText ()
	{
		if (Panel.activeSelf) {
			textField = (Text)GetComponent(typeof(Text));
			textField.text = "Go Back";
			Button2.SetActive(false);
		}
		else {
			textField = (Text)GetComponent(typeof(Text));
			textField.text = "Upgrades";
			Button2.SetActive(true);
		}
	}

	public void Main ()
	{
	}
}
