/*
 * Drives the game through its own window and console. The constructor sends console output to a
 * buffer, runs the program's entry point and takes the first open form. The helpers read control
 * texts and press buttons inside Invoke, on the window's thread, and pull numbers out of those
 * texts with regular expressions. Dispose detaches the click handler and closes the window, so
 * each test begins from a fresh start of the game.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

// One class, so that the game's static state is never shared by tests running at once. Each test
// starts the game, clicks buttons by their caption, types amounts into the console and reads what
// the window shows.
public class GameTests : IDisposable
{
	private readonly StringWriter output = new StringWriter();
	private readonly Form window;

	public GameTests()
	{
		Console.SetOut(output);
		_SmallBasicProgram._Main();
		// The game's window is expected to be the only open form once _Main returns.
		window = Application.OpenForms[0];
	}

	public void Dispose()
	{
		// The event is static and outlives the test, so without this a later test's click would
		// also reach handlers added by earlier runs of _Main.
		Controls.ButtonClicked -= _SmallBasicProgram.clicked;
		// Close has to run on the window's own thread, so it goes through Invoke.
		window.Invoke((Action)window.Close);
	}

	// The texts on the window, the newest first.
	private string[] Shown()
	{
		// Texts are trimmed, so padded captions still match exact strings in the assertions.
		return (string[])window.Invoke((Func<string[]>)(() => window.Controls.Cast<Control>().Select(c => c.Text.Trim()).ToArray()));
	}

	private void Click(string caption, string typed = "")
	{
		Console.SetIn(new StringReader(typed));
		// Input is replaced before the click, so anything read from the console during the click
		// gets the typed text. Invoke waits for PerformClick, so the click's effects are in place
		// when this returns. First throws if no button has that caption.
		window.Invoke((Action)(() => window.Controls.OfType<Button>().First(b => b.Text.Trim() == caption).PerformClick()));
	}

	private double Number(string pattern)
	{
		// Takes the first text that matches and parses group 1 as an invariant-culture number.
		// "Money: 900" gives 900. It throws if no text matches.
		return double.Parse(Shown().Select(text => Regex.Match(text, pattern)).First(m => m.Success).Groups[1].Value, CultureInfo.InvariantCulture);
	}

	private double Money => Number(@"^Money: (\S+)$");

	/// <summary>
	/// The item name goes into the pattern as it is. "Wood = 12 per unit" gives 12.
	/// </summary>
	private double Price(string item) => Number("^" + item + @" = (\d+) per unit");

	private void Visit(string shop)
	{
		// Each visit costs 100, so one visit leaves 1000 - 100 = 900.
		Click("Play");
		Click(shop);
	}

	[Fact]
	public void StartScreenShowsPlayAndInstructionsOverTheImage()
	{
		Assert.Equal("The Trading Game", window.Text);
		Assert.Equal(new System.Drawing.Size(800, 600), window.ClientSize);
		Assert.Equal(12, Shown().Length);
		Assert.Contains("Play", Shown());
		Assert.Contains("First pick a shop", Shown());
		Assert.Contains("Good luck!", Shown());
	}

	[Fact]
	public void PlayShowsShopsMoneyInventoryAndTaxes()
	{
		Click("Play");
		Assert.DoesNotContain("Good luck!", Shown());
		Assert.Equal(new[] { "Money: 1000", "Oil In Inventory: 0", "Shop 1", "Shop 2", "Shop 3", "Shop 4", "Tax: 5%", "Tax: 5%", "Tax: 5%", "Tax: 5%", "Wood In Inventory: 0", "Iron In Inventory: 0" }.OrderBy(t => t), Shown().Where(t => t != "").OrderBy(t => t));
	}

	[Fact]
	public void ShopVisitChargesAHundredAndShowsPricesTaxAndMenu()
	{
		Visit("Shop 3");
		Assert.Equal(900, Money);
		Assert.Contains("You Are Here", Shown());
		Assert.Contains("Welcome To Shop 3!", Shown());
		Assert.InRange(Price("Wood"), 2, 20);
		Assert.InRange(Price("Iron"), 7, 40);
		Assert.InRange(Price("Oil"), 14, 80);
		Assert.Contains("Current Tax In This Shop: 5%", Shown());
		Assert.Contains("Buy", Shown());
		Assert.Contains("Sell", Shown());
		Assert.Contains("Cancel", Shown());
	}

	[Fact]
	public void BuyingWoodCostsPriceTimesAmountUnlessMoneyIsShort()
	{
		Visit("Shop 1");
		double price = Price("Wood");
		Click("Buy");
		Click("Wood", "3\n");
		Assert.Equal(900 - 3 * price, Money);
		Assert.Contains("Wood In Inventory: 3", Shown());
		// Too large an amount, a negative one and a fraction are typed in turn; money and stock
		// must stay as they were after all three.
		Click("Wood", "1000\n");
		Click("Wood", "-5\n");
		Click("Wood", "0.5\n");
		Assert.Contains("You don't have enough money", output.ToString());
		Assert.Equal(900 - 3 * price, Money);
		Assert.Contains("Wood In Inventory: 3", Shown());
	}

	[Fact]
	public void BuyingIronAndOil()
	{
		Visit("Shop 2");
		double cost = 2 * Price("Iron") + Price("Oil");
		Click("Buy");
		Click("Iron", "2\n");
		Click("Oil", "1\n");
		Assert.Equal(900 - cost, Money);
		Assert.Contains("Iron In Inventory: 2", Shown());
		Assert.Contains("Oil In Inventory: 1", Shown());
	}

	[Fact]
	public void CancelClosesTheShopAndAnotherShopOpensAfterTheCurrentOneIsClicked()
	{
		Visit("Shop 1");
		Click("Buy");
		Click("Cancel");
		Assert.DoesNotContain(Shown(), t => t.StartsWith("Welcome") || t.StartsWith("Pick") || t == "Wood" || t == "Buy");
		Assert.Single(window.Controls.OfType<Panel>());
		Click("Shop 1");
		Assert.DoesNotContain(Shown(), t => t.StartsWith("Welcome"));
		Click("Shop 4");
		Assert.Contains("Welcome To Shop 4!", Shown());
		// Clicking a second shop charges another 100: 1000 - 2 × 100 = 800.
		Assert.Equal(800, Money);
	}

	[Fact]
	public void SellingTakesTheShopsTaxAndNeedsTheStock()
	{
		Visit("Shop 1");
		double cost = 10 * Price("Oil");
		Click("Buy");
		Click("Oil", "10\n");
		Click("Cancel");
		Click("Shop 2");
		double sale = 10 * Price("Oil");
		double tax = Number(@"^Current Tax In This Shop: (\d+)%$");
		Click("Sell");
		Click("Oil", "11\n");
		Click("Oil", "-1\n");
		Assert.Contains("You don't have enough oil", output.ToString());
		Assert.Equal(800 - cost, Money);
		Click("Oil", "10\n");
		Assert.Contains("Thank you for selling 10 oil", output.ToString());
		// Worked example: 10 oil at 50 sells for 500, and at a 5% tax 25 is taken. Precision 6
		// absorbs the rounding error from dividing by 100.
		Assert.Equal(800 - cost + sale - sale * tax / 100, Money, 6);
		Assert.Contains("Oil In Inventory: 0", Shown());
	}

	[Fact]
	public void SaleAboveAHundredThousandIsTaxedDouble()
	{
		Visit("Shop 1");
		// Setting the private wood stock directly avoids buying 60000 units. At a price of at
		// least 2, the sale comes to 120000 or more, and the test expects a 10% rate, not 5%.
		typeof(_SmallBasicProgram).GetField("invwood", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, (Primitive)60000d);
		double sale = 60000 * Price("Wood");
		Click("Sell");
		Click("Wood", "60000\n");
		Assert.Equal(900 + sale - sale * 10 / 100, Money, 6);
	}
}
