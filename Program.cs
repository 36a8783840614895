// The console start: it does the engine's and the scene's part. It builds the scene that the
// scripts imply, runs Awake/Start and a first frame, then reads one command a line: a button's
// name, "wait SECONDS", "pause", "resume" or "quit". After each it prints the shown panels and labels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Main can run several times in one process, as the tests do; Clear empties the static
		// object list, the coroutine queue and the clock, so objects from an earlier scene get no
		// Update or messages.
		PlayerLoop.Clear();
		// The typed line must equal the object's name; registering a name twice keeps only the
		// last action.
		Dictionary<string, (GameObject button, Action press)> buttons = new Dictionary<string, (GameObject, Action)>();
		List<GameObject> panels = new List<GameObject>();
		List<GameObject> labels = new List<GameObject>();

		GameObject Panel(string name)
		{
			GameObject panel = new GameObject(name);
			panels.Add(panel);
			return panel;
		}
		// A label's visibility follows its parent through activeInHierarchy, so one placed in a
		// panel is printed only while that panel shows.
		GameObject Label(string name, string text = "", GameObject parent = null)
		{
			GameObject label = new GameObject(name, parent);
			label.AddComponent<Text>().text = text;
			labels.Add(label);
			return label;
		}
		void Button(GameObject button, Action press)
		{
			buttons[button.name] = (button, press);
		}
		// Each sound object gets its own AudioSource, and Play prints the object's name, which
		// AddComponent copies into the component.
		SoundsScript Sounds(GameObject button)
		{
			button.AddComponent<AudioSource>();
			return button.AddComponent<SoundsScript>();
		}
		// The entry is a label inside its panel, so it can be pressed only while the panel shows;
		// buy adds the upgrade script and returns its buy method, and a press runs that method
		// before the sound.
		void Shop(string name, GameObject panel, Func<GameObject, Action> buy, Action<SoundsScript> sound)
		{
			GameObject button = Label(name, "", panel);
			Action bought = buy(button);
			SoundsScript sounds = Sounds(button);
			Button(button, () => { bought(); sound(sounds); });
		}

		GameObject welcomePanel = Panel("welcome panel");
		GameObject offlinePanel = Panel("offline panel");
		GameObject upgradePanel = Panel("upgrade panel");
		GameObject autoUpgradePanel = Panel("auto-upgrade panel");
		GameObject videoPanel = Panel("video panel");
		welcomePanel.SetActive(false);
		offlinePanel.SetActive(false);

		DateTimeScript welcome = Label("welcome", "", welcomePanel).AddComponent<DateTimeScript>();
		welcome.Panel = welcomePanel;
		// The ok buttons are children of their panels, so ok and offlineok work only while that
		// panel shows.
		Button(new GameObject("ok", welcomePanel), welcome.ButtonOk);
		// This script sits on a root object, not in its panel, so it keeps getting Update while
		// the panel is hidden.
		OfflineMoneyScript offline = new GameObject("offline money").AddComponent<OfflineMoneyScript>();
		offline.Panel = offlinePanel;
		offline.EarnedText = Label("earned", "", offlinePanel);
		Button(new GameObject("offlineok", offlinePanel), offline.ButtonOk);

		ScoreCount score = Label("money").AddComponent<ScoreCount>();
		GameObject print = new GameObject("print");
		SoundsScript printer = Sounds(print);
		Button(print, () => { score.Count(); printer.PlayPrinterSound(); });

		GameObject upgrades = Label("upgrades", "Upgrades");
		GameObject autoUpgrades = Label("autoupgrades", "Auto Upgrades");
		PanelShow show = upgrades.AddComponent<PanelShow>();
		show.Panel = upgradePanel;
		show.Panel2 = autoUpgradePanel;
		ChangeUpgradeButton change = upgrades.AddComponent<ChangeUpgradeButton>();
		change.Panel = upgradePanel;
		change.Button2 = autoUpgrades;
		Button(upgrades, () => { show.PanelToggle(); change.ChangeText(); });
		PanelShow2 show2 = autoUpgrades.AddComponent<PanelShow2>();
		show2.Panel2 = autoUpgradePanel;
		show2.Panel = upgradePanel;
		ChangeUpgradeButton2 change2 = autoUpgrades.AddComponent<ChangeUpgradeButton2>();
		change2.Panel2 = autoUpgradePanel;
		change2.Button = upgrades;
		Button(autoUpgrades, () => { show2.Panel2Toggle(); change2.ChangeText2(); });

		Shop("upgrade1", upgradePanel, b => b.AddComponent<PanelUpgrade1>().BuyUpgrade1, s => s.PlayUpgradeSound1());
		Shop("upgrade2", upgradePanel, b => b.AddComponent<PanelUpgrade2>().BuyUpgrade2, s => s.PlayUpgradeSound2());
		Shop("upgrade3", upgradePanel, b => b.AddComponent<PanelUpgrade3>().BuyUpgrade3, s => s.PlayUpgradeSound3());
		Shop("autoupgrade1", autoUpgradePanel, b => b.AddComponent<PanelAutoUpgrade1>().BuyAutoUpgrade1, s => s.PlayUpgradeSound4());
		Shop("autoupgrade2", autoUpgradePanel, b => b.AddComponent<PanelAutoUpgrade2>().BuyAutoUpgrade2, s => s.PlayUpgradeSound5());
		Shop("autoupgrade3", autoUpgradePanel, b => b.AddComponent<PanelAutoUpgrade3>().BuyAutoUpgrade3, s => s.PlayUpgradeSound6());

		Label("per click").AddComponent<TotalPerClick>();
		Label("per sec").AddComponent<TotalPerSec>();
		Label("this sec").AddComponent<TotalPerCurSec>();

		GameObject video = new GameObject("video");
		PanelShow3 show3 = video.AddComponent<PanelShow3>();
		show3.Panel3 = videoPanel;
		show3.Panel2 = autoUpgradePanel;
		show3.Panel = upgradePanel;
		Button(video, show3.Panel3Toggle);
		// no is a child of the video panel, so it can be pressed only while that panel shows.
		RVAButtonNo no = new GameObject("no", videoPanel).AddComponent<RVAButtonNo>();
		no.Panel3 = videoPanel;
		Button(no.gameObject, no.Panel3Toggle);
		Button(new GameObject("reset"), show.ResetAllVar);

		// Load sends Awake and then Start to every behaviour, hidden objects too; the frame after
		// it gives the labels the text of the first screen.
		PlayerLoop.Load();
		PlayerLoop.Frame();
		string line;
		do {
			Console.WriteLine("panels: " + string.Join(", ", panels.Where(p => p.activeInHierarchy).Select(p => p.name)));
			foreach (GameObject label in labels.Where(l => l.activeInHierarchy)) {
				Console.WriteLine(label.name + ": " + ((Text)label.GetComponent(typeof(Text))).text);
			}
			Console.WriteLine();
			// A null line means the input has ended; it leaves the loop like quit, and
			// OnApplicationQuit is still sent.
			line = Console.ReadLine()?.Trim();
			string[] words = (line ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// InvariantCulture parses 0.2 the same on any machine; seconds become whole 100 ms
			// frames, rounded, so wait 1 runs 10 frames, wait 0.8 runs 8 and wait 0.04 runs none.
			if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) {
				for (long frame = (long)Math.Round(seconds * 1000 / PlayerLoop.FrameMilliseconds); frame > 0; frame--) {
					PlayerLoop.Frame();
				}
			}
			else if (line == "pause" || line == "resume") {
				// The message reaches every behaviour, hidden or not, with true for pause and
				// false for resume.
				PlayerLoop.Send("OnApplicationPause", line == "pause");
				PlayerLoop.Frame();
			}
			else if (line != null && buttons.TryGetValue(line, out (GameObject button, Action press) pressed) && pressed.button.activeInHierarchy) {
				pressed.press();
				PlayerLoop.Frame();
			}
			else if (line != null && line != "quit") {
				// quit ends the loop without a message; a hidden button gets its own notice, and
				// any other line gets the unknown one.
				Console.WriteLine(buttons.ContainsKey(line) ? line + " is hidden and can't be pressed" : "unknown command: " + line);
			}
		} while (line != null && line != "quit");
		PlayerLoop.Send("OnApplicationQuit");
	}
}
