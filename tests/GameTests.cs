/*
 * Drives the whole game through Program.Main: Play feeds a queue of typed commands and Action
 * steps to a Typist that Main reads as standard input, captures what it prints and cuts it into
 * screens. Each test points PLAYERPREFS_FILE at its own temporary file before any run, and
 * PlayerPrefs reads that variable on every get and set, so saved values carry across one test's
 * Play calls but not between tests. Seed writes that file before a run, and Away shifts its minute
 * stamp between runs or between commands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// Each test starts the program as a player would, types commands and reads the screens it prints:
// screens[0] after the first frame, screens[i] after the i-th command.
public class GameTests : IDisposable
{
	private readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	public GameTests()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		// The minute stamps must not cross a minute while a test runs.
		if (DateTime.Now.Second > 56) {
			// From second 57 to 59, waiting 4 s moves the start into the next minute, so a start
			// at :58 goes on at :02.
			Thread.Sleep(4000);
		}
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	private void Seed(params string[] saved)
	{
		// It replaces the whole file, so it goes before the Play it seeds.
		File.WriteAllLines(prefs, saved);
	}

	// Sets the saved minute stamp back, as if the player had been away that long.
	private Action Away(int minutes)
	{
		// Only the SavedtotalMinutes1 line changes, so a stamp of 1000 with Away(3) becomes 997;
		// the file must exist, and with no such line nothing moves.
		return () => File.WriteAllLines(prefs, File.ReadAllLines(prefs).Select(line => line.StartsWith("SavedtotalMinutes1=")
			? "SavedtotalMinutes1=" + (int.Parse(line.Split('=')[1]) - minutes) : line).ToList());
	}

	// Steps are typed commands, or actions run before the next command is read.
	private static string[] Play(params object[] steps)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new Typist(new Queue<object>(steps)));
		try {
			Program.Main();
		}
		finally {
			Console.SetOut(console);
		}
		// Text printed during a command, such as a sound or the hidden notice, follows the
		// previous blank line and so starts the next screen.
		return output.ToString().Split("\n\n");
	}

	private class Typist : TextReader
	{
		private readonly Queue<object> steps;

		public Typist(Queue<object> steps)
		{
			this.steps = steps;
		}

		public override string ReadLine()
		{
			// Actions run before the next command is returned; trailing ones run just before the
			// null that ends Main's loop and its OnApplicationQuit.
			while (steps.Count > 0 && steps.Peek() is Action action) {
				steps.Dequeue();
				action();
			}
			return steps.Count > 0 ? (string)steps.Dequeue() : null;
		}
	}

	[Fact]
	public void ShopPanelsOpenOneAtATimeAndCloseAgain()
	{
		string[] screens = Play("upgrades", "autoupgrades", "upgrades", "autoupgrades", "upgrades", "autoupgrades");
		Assert.StartsWith("panels: upgrade panel\n", screens[1]);
		Assert.Contains("\nupgrades: Go Back", screens[1]);
		Assert.DoesNotContain("\nautoupgrades:", screens[1]);
		// While the upgrade panel is open the auto-upgrade button is hidden, so pressing it only
		// prints the notice.
		Assert.StartsWith("autoupgrades is hidden and can't be pressed\npanels: upgrade panel\n", screens[2]);
		Assert.StartsWith("panels: \n", screens[3]);
		Assert.Contains("\nupgrades: Upgrades\nautoupgrades: Auto Upgrades", screens[3]);
		Assert.StartsWith("panels: auto-upgrade panel\n", screens[4]);
		Assert.Contains("\nautoupgrades: Go Back", screens[4]);
		Assert.DoesNotContain("\nupgrades:", screens[4]);
		Assert.StartsWith("upgrades is hidden", screens[5]);
		Assert.Contains("\nupgrades: Upgrades\nautoupgrades: Auto Upgrades", screens[6]);
	}

	[Fact]
	public void VideoPanelOpensOnlyWhileTheUpgradePanelIsClosed()
	{
		string[] screens = Play("video", "no", "upgrades", "video");
		Assert.StartsWith("panels: video panel\n", screens[1]);
		Assert.StartsWith("panels: \n", screens[2]);
		Assert.StartsWith("panels: upgrade panel\n", screens[4]);
	}

	[Fact]
	public void ResetSetsThePerSecondRateThatEachSecondAdds()
	{
		string[] screens = Play("reset", "wait 1");
		// Ten frames of wait 1 add the $500 rate to the balance once.
		Assert.Contains("Per Sec: $500", screens[1]);
		Assert.Contains("money: $500", screens[2]);
	}

	[Fact]
	public void ThisSecondShowsWhatTheBalanceGainedInTheLastSecond()
	{
		string[] screens = Play("reset", "wait 1", "print", "print", "wait 1");
		Assert.Contains("$ This Sec: $502", screens[5]);
		Seed("Savedmoney=5000");
		// EndsWith works because this label is registered last and Split drops the blank line
		// after each screen; with only money seeded, the $200 spent on upgrade3 shows as a loss.
		Assert.EndsWith("$ This Sec: -$200", Play("wait 1", "upgrades", "upgrade3", "wait 0.8")[4]);
	}

	[Fact]
	public void PrintAddsThePerClickAmount()
	{
		string[] screens = Play("print", "print", "print", "print", "print", "print", "print");
		Assert.Contains("money: $7\n", screens[7]);
		Assert.Contains("Per Click: $1", screens[7]);
	}

	[Theory]
	[InlineData("1234", "$1.23K")]
	[InlineData("1234567", "$1.23M")]
	[InlineData("9876543210", "$9.87B")]
	[InlineData("1000000000000", "over 1 trillion")]
	public void MoneyLabelCutsTheBalanceToKMOrB(string money, string shown)
	{
		Seed("Savedmoney=" + money);
		Assert.Contains("money: " + shown + "\n", Play()[0]);
	}

	[Theory]
	[InlineData("upgrades", "upgrade1", "$10", "money: $4.99K", "Per Click: $2", "$11")]
	[InlineData("upgrades", "upgrade2", "$100", "money: $4.90K", "Per Click: $4", "$150")]
	[InlineData("upgrades", "upgrade3", "$200", "money: $4.80K", "Per Click: $7", "$340")]
	[InlineData("autoupgrades", "autoupgrade1", "$100", "money: $4.90K", "Per Sec: $5", "$120")]
	[InlineData("autoupgrades", "autoupgrade2", "$100", "money: $4.90K", "Per Sec: $15", "$150")]
	[InlineData("autoupgrades", "autoupgrade3", "$1.00K", "money: $4.00K", "Per Sec: $30", "$1.70K")]
	public void BuyingAnUpgradeSpendsItsPriceAddsIncomeAndRaisesThePrice(string panel, string upgrade, string price, string money, string income, string raised)
	{
		Seed("Savedmoney=5000");
		string[] screens = Play(panel, upgrade);
		Assert.Contains(upgrade + ": Buy For " + price + "\n", screens[1]);
		Assert.Contains(money, screens[2]);
		Assert.Contains(income, screens[2]);
		Assert.Contains(upgrade + ": Buy For " + raised + "\n", screens[2]);
	}

	[Fact]
	public void PriceRisesAreTruncated()
	{
		Seed("Savedmoney=5000");
		Assert.Contains("upgrade1: Buy For $12\n", Play("upgrades", "upgrade1", "upgrade1")[3]);
	}

	[Theory]
	[InlineData("upgrades", "upgrade1", "$10")]
	[InlineData("upgrades", "upgrade2", "$100")]
	[InlineData("upgrades", "upgrade3", "$200")]
	[InlineData("autoupgrades", "autoupgrade1", "$100")]
	[InlineData("autoupgrades", "autoupgrade2", "$100")]
	[InlineData("autoupgrades", "autoupgrade3", "$1.00K")]
	public void TooLittleMoneyShowsNotEnoughForAFewTenthsOfASecond(string panel, string upgrade, string price)
	{
		// With no money the label still shows Not Enough! 0.2 s after the press, and the price is
		// back after 0.4 s.
		string[] screens = Play(panel, upgrade, "wait 0.2", "wait 0.2");
		Assert.Contains(upgrade + ": Not Enough!", screens[2]);
		Assert.Contains("money: $0\n", screens[2]);
		Assert.Contains(upgrade + ": Not Enough!", screens[3]);
		Assert.Contains(upgrade + ": Buy For " + price + "\n", screens[4]);
	}

	[Fact]
	public void SoundsPlayForPrintsAndPaidUpgradesButNotOverThemselves()
	{
		Seed("Savedmoney=15");
		// Of $15, upgrade1 spends $10 and plays; the $5 left can't pay $11, so the retry is
		// silent. A print within a second of the last one is silent too.
		string[] screens = Play("upgrades", "upgrade1", "wait 1", "upgrade1", "print", "print", "wait 1", "print");
		Assert.StartsWith("sound: upgrade1\n", screens[2]);
		Assert.DoesNotContain("sound:", screens[4]);
		Assert.StartsWith("sound: print\n", screens[5]);
		Assert.DoesNotContain("sound:", screens[6]);
		Assert.StartsWith("sound: print\n", screens[8]);
	}

	[Fact]
	public void ValuesSurviveQuitAndANewStart()
	{
		Seed("Savedmoney=1000");
		Play("upgrades", "upgrade1", "upgrades", "autoupgrades", "autoupgrade1", "quit");
		string[] screens = Play("upgrades", "upgrades", "autoupgrades");
		Assert.Contains("money: $890\n", screens[0]);
		Assert.Contains("Per Click: $2", screens[0]);
		Assert.Contains("Per Sec: $5", screens[0]);
		Assert.Contains("upgrade1: Buy For $11\n", screens[1]);
		Assert.Contains("autoupgrade1: Buy For $120\n", screens[3]);
	}

	[Fact]
	public void AStartAfterMinutesAwayPaysThemInTheWelcomePanel()
	{
		Seed("SavedmPerSec=7");
		// The stamp that Away(3) moves back is written by this first run.
		Assert.StartsWith("panels: \n", Play()[0]);
		Assert.Contains("SavedNotFirstTime=1", File.ReadAllText(prefs));
		Away(3)();
		string[] screens = Play("ok");
		Assert.StartsWith("panels: welcome panel\n", screens[0]);
		// Three minutes at the saved rate of 7 give $21, which is added to the balance.
		Assert.Contains("welcome: You were away for: \n3 Minute(s)! \n And earned: \n$21\n", screens[0]);
		Assert.Contains("money: $21\n", screens[0]);
		Assert.StartsWith("panels: \n", screens[1]);
	}

	[Fact]
	public void PauseAndQuitStoreTheStampThatResumePaysFrom()
	{
		Seed("SavedmPerSec=7");
		// Away(2) runs between pause and resume, so 2 × 7 = $14 is paid; the pause and resume
		// right after it find no minutes and add nothing.
		string[] screens = Play("pause", Away(2), "resume", "offlineok", "pause", "resume", Away(5));
		Assert.Contains("panels: offline panel\n", screens[2]);
		Assert.Contains("earned: You were away for: \n2 Minute(s)! \n And earned: \n$14\n", screens[2]);
		Assert.Contains("money: $14\n", screens[2]);
		Assert.Contains("panels: \n", screens[3]);
		Assert.Contains("panels: \nmoney: $14\n", screens[5]);
		// The trailing Away(5) ran before quit, so 3 minutes here, not 8, show that quit stored a
		// new stamp.
		Away(3)();
		Assert.Contains("earned: You were away for: \n3 Minute(s)!", Play("resume")[1]);
	}
}
