/*
 * A trading game: the player buys wood, iron and oil at one of four shops and sells them at
 * another, where prices and tax differ. _Main sets the starting values, shows the Play and
 * instruction buttons over a background image, and hooks clicked to the button event. From then on
 * all play runs in clicked, which compares Controls.LastClickedButton with the stored button
 * fields to decide what to do. clicked, updatepanel and paysale share their state through the
 * static Primitive fields. A turn goes Play, then a shop, then Buy or Sell, then an item, then an
 * amount typed into the text window; Cancel closes the shop so another can be visited.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram
{
	/// <summary>
	/// Starts at 1000, drops by 100 on each shop visit and by every purchase, and rises by each
	/// sale after tax. It is tested at the start of every click: below zero loses and 10,000,000 or
	/// more wins.
	/// </summary>
	private static Primitive money;
	/// <summary>
	/// The shop the player is in. The starting value "Shop" matches no "Shop N" name, so the first
	/// shop clicked always counts as a new visit.
	/// </summary>
	private static Primitive currentshop;
	private static Primitive invwood;
	private static Primitive inviron;
	private static Primitive invoil;
	/// <summary>
	/// Set to "Shop N" only while notshopping is "yes". It is then compared with currentshop to
	/// decide whether a new visit opens.
	/// </summary>
	private static Primitive shopclicked;
	/// <summary>
	/// Floors for the price loops in clicked, which keep drawing until a price reaches its floor.
	/// For example, wood is drawn from 1 to 20, so a floor of 2 leaves prices from 2 to 20.
	/// </summary>
	private static Primitive minwoodprice;
	private static Primitive minironprice;
	private static Primitive minoilprice;
	/// <summary>
	/// Tax rates in percent, one per shop. All start at 5, and on each visit the other three shops
	/// get a new rate from 1 to 15.
	/// </summary>
	private static Primitive taxshop1;
	private static Primitive taxshop2;
	private static Primitive taxshop3;
	private static Primitive taxshop4;
	private static Primitive buttonplay;
	private static Primitive buttonhowto;
	private static Primitive buttonhowto2;
	private static Primitive buttonhowto3;
	private static Primitive buttonhowto4;
	private static Primitive buttonhowto5;
	private static Primitive buttonhowto6;
	private static Primitive buttonhowto7;
	private static Primitive buttonhowto8;
	private static Primitive buttonhowto9;
	private static Primitive buttonhowto10;
	private static Primitive buttonhowto11;
	private static Primitive imagepath;
	private static Primitive image;
	private static Primitive width;
	private static Primitive height;
	private static Primitive buttonclicked;
	private static Primitive buy;
	/// <summary>
	/// Set to "step1" while the item menu is shown after Buy. Cancel reads it, and sellstep, to
	/// know which item buttons to remove, then resets it to 0.
	/// </summary>
	private static Primitive buystep;
	private static Primitive sell;
	private static Primitive pickw;
	private static Primitive cancel1;
	private static Primitive buywood;
	private static Primitive buyiron;
	private static Primitive buyoil;
	private static Primitive sellstep;
	private static Primitive pickw2;
	private static Primitive sellwood;
	private static Primitive selliron;
	private static Primitive selloil;
	private static Primitive shopwindow;
	private static Primitive textwelcome;
	private static Primitive textwoodprice;
	private static Primitive textironprice;
	private static Primitive textoilprice;
	private static Primitive textblank1;
	private static Primitive texttax;
	private static Primitive textblank2;
	private static Primitive textpick;
	/// <summary>
	/// "yes" before the first visit and after Cancel, and "False" once a shop window opens. While
	/// it is "False", shop clicks no longer change shopclicked.
	/// </summary>
	private static Primitive notshopping;
	private static Primitive numberbuy;
	/// <summary>
	/// Per-unit prices drawn on each visit. The buy and sell branches for that shop use them.
	/// </summary>
	private static Primitive woodprice;
	/// <summary>
	/// button5 to button8 are each removed before they are made again, so only one copy of each
	/// panel label is on screen.
	/// </summary>
	private static Primitive button5;
	private static Primitive button6;
	private static Primitive button7;
	private static Primitive button8;
	private static Primitive panelbackground;
	private static Primitive buttonshop1;
	private static Primitive buttonshop2;
	private static Primitive buttonshop3;
	private static Primitive buttonshop4;
	private static Primitive buttonmoney;
	private static Primitive buttoninvwood;
	private static Primitive buttoninviron;
	private static Primitive buttoninvoil;
	private static Primitive buttontax1;
	private static Primitive buttontax2;
	private static Primitive buttontax3;
	private static Primitive buttontax4;
	/// <summary>
	/// Tax rate of the chosen shop, copied from its taxshop field when the shop is recorded.
	/// paysale reads it.
	/// </summary>
	private static Primitive taxwhich;
	private static Primitive loaded;
	/// <summary>
	/// button9 is the "You Are Here" marker. button11 to button14 are tax labels drawn at the same
	/// spots as buttontax1 to buttontax4.
	/// </summary>
	private static Primitive button9;
	private static Primitive button12;
	private static Primitive button13;
	private static Primitive button14;
	private static Primitive button11;
	private static Primitive ironprice;
	private static Primitive oilprice;
	private static Primitive pricegoodwood;
	private static Primitive pricegoodiron;
	private static Primitive pricegoodoil;
	private static Primitive buyorsell;
	private static Primitive numbersell;
	/// <summary>
	/// Amount of a sale before tax. The sell branches set it and paysale reads it.
	/// </summary>
	private static Primitive sale;
	private static Primitive tax;
	/// <summary>
	/// Window size is taken from the image, so the image drawn at 0,0 fills the window. The
	/// instruction buttons and Play stay until Play is clicked.
	/// </summary>
	internal static void _Main()
	{
		
		SmallBasicApplication.BeginProgram();
		GraphicsWindow.Title = "The Trading Game";
		GraphicsWindow.BrushColor = "purple";
		money = 1000d;
		currentshop = "Shop";
		invwood = 0d;
		inviron = 0d;
		invoil = 0d;
		shopclicked = "none";
		minwoodprice = 2d;
		minironprice = 7d;
		minoilprice = 14d;
		taxshop1 = 5d;
		taxshop2 = 5d;
		taxshop3 = 5d;
		taxshop4 = 5d;
		notshopping = "yes";
		buttonplay = Controls.AddButton("          Play          ", 350d, 200d);
		buttonhowto = Controls.AddButton("First pick a shop", 345d, 270d);
		buttonhowto2 = Controls.AddButton("Then using the menu (which will pop-up) pick 'buy', 'sell' or 'Cancel' when you are not interested in the shops stock", 70d, 295d);
		buttonhowto3 = Controls.AddButton("Then pick what item you want to buy/sell", 270d, 320d);
		buttonhowto4 = Controls.AddButton("Then type in how many of those items you want to buy/sell!!", 220d, 345d);
		buttonhowto5 = Controls.AddButton("Then pick another shop and sell of your stock for a higher price!", 210d, 370d);
		buttonhowto6 = Controls.AddButton("Each time you visit a shop it will cost 100 money!", 240d, 395d);
		buttonhowto7 = Controls.AddButton("Each round the tax rate in each shop changes", 250d, 420d);
		buttonhowto8 = Controls.AddButton("Tax is when a shop will take of a bit of the money you earned when you sold something", 145d, 445d);
		buttonhowto9 = Controls.AddButton("REMEMBER whenever your sale exceeds 100000 money, the shop will tax double amount", 140d, 470d);
		buttonhowto10 = Controls.AddButton("Your mission is earn 10 Million money and to not go bankrupt", 220d, 495d);
		buttonhowto11 = Controls.AddButton("Good luck!", 360d, 520d);
		imagepath = "D:\\Small Basic\\world.png";
		image = ImageList.LoadImage(imagepath);
		width = ImageList.GetWidthOfImage(imagepath);
		height = ImageList.GetHeightOfImage(imagepath);
		GraphicsWindow.Width = width;
		GraphicsWindow.Height = height;
		GraphicsWindow.DrawImage(image, 0d, 0d);
		// Every button click from here on is handled by clicked.
		Controls.ButtonClicked += clicked;
		TextWindow.PauseIfVisible();
		SmallBasicApplication.EndProgram();
	}
	
	/// <summary>
	/// The blocks are separate ifs tested in order, and each matches at most one button. The win
	/// and lose tests come first, so a balance left by one click is judged on the next click. For
	/// example, 50 money minus the 100 visit cost leaves -50, and the next click shows "You lose".
	/// </summary>
	internal static void clicked()
	{
		buttonclicked = Controls.LastClickedButton;
		if (money < 0)
		{
			Sound.PlayBellRing();
			GraphicsWindow.ShowMessage("You lose", "Message");
			Program.End();
		}
		
		if (money >= 10000000)
		{
			Sound.PlayBellRing();
			GraphicsWindow.ShowMessage("You win!", "Message");
			Program.End();
		}
		
		// Buy hides Buy and Sell, shows the Wood, Iron and Oil buttons, and moves Cancel to
		// 360,320 so it sits beside the "Pick Which To Buy" label.
		if (buttonclicked == buy)
		{
			buystep = "step1";
			Controls.Remove(buy);
			Controls.Remove(sell);
			GraphicsWindow.BrushColor = "black";
			pickw = Controls.AddButton("Pick Which To Buy", 230d, 320d);
			Shapes.Move(cancel1, 360d, 320d);
			buywood = Controls.AddButton("    Wood    ", 230d, 370d);
			buyiron = Controls.AddButton("    Iron    ", 310d, 370d);
			buyoil = Controls.AddButton("    Oil    ", 380d, 370d);
			GraphicsWindow.BrushColor = "purple";
		}
		
		// Sell builds the same menu as Buy, with its own item buttons.
		if (buttonclicked == sell)
		{
			sellstep = "step1";
			Controls.Remove(buy);
			Controls.Remove(sell);
			GraphicsWindow.BrushColor = "black";
			pickw2 = Controls.AddButton("Pick Which To Sell", 230d, 320d);
			Shapes.Move(cancel1, 360d, 320d);
			sellwood = Controls.AddButton("    Wood    ", 230d, 370d);
			selliron = Controls.AddButton("    Iron    ", 310d, 370d);
			selloil = Controls.AddButton("    Oil    ", 380d, 370d);
			GraphicsWindow.BrushColor = "purple";
		}
		
		// Cancel clears the shop window, its texts and the Buy and Sell buttons. The else-if
		// removes only one item menu: the buy menu when buystep is "step1", otherwise the sell
		// menu. It then sets notshopping to "yes" so the next shop click is recorded.
		if (buttonclicked == cancel1)
		{
			Controls.Remove(shopwindow);
			Controls.Remove(textwelcome);
			Controls.Remove(textwoodprice);
			Controls.Remove(textironprice);
			Controls.Remove(textoilprice);
			Controls.Remove(textblank1);
			Controls.Remove(texttax);
			Controls.Remove(textblank2);
			Controls.Remove(textpick);
			Controls.Remove(buy);
			Controls.Remove(sell);
			if (buystep == "step1")
			{
				Controls.Remove(pickw);
				Controls.Remove(buywood);
				Controls.Remove(buyiron);
				Controls.Remove(buyoil);
				buystep = 0d;
			}
			else if (sellstep == "step1")
			{
				Controls.Remove(pickw2);
				Controls.Remove(sellwood);
				Controls.Remove(selliron);
				Controls.Remove(selloil);
				sellstep = 0d;
			}
			
			notshopping = "yes";
			Controls.Remove(cancel1);
		}
		
		// The typed amount must be whole, not negative, and no more than the wood held. For
		// example, selling 12 wood at price 8 in a 5% shop gives a sale of 96 and a tax of 4.8, so
		// money rises by 91.2. paysale reads only sale and taxwhich, so inventory can be reduced
		// after it.
		if (buttonclicked == sellwood)
		{
			TextWindow.WriteLine("Please type in how much wood you want to sell");
			numbersell = TextWindow.ReadNumber();
			// & evaluates all three tests; the sale goes ahead only when all of them hold.
			if ((numbersell >= 0) & (numbersell == Math.Floor(numbersell)) & (invwood >= numbersell))
			{
				sale = woodprice * numbersell;
				paysale();
				invwood = invwood - numbersell;
				TextWindow.WriteLine("Thank you for selling " + numbersell + " wood");
				updatepanel();
			}
			else
			{
				TextWindow.WriteLine("You don't have enough wood");
			}
			
		}
		
		// Same checks and steps as selling wood, using ironprice and inviron.
		if (buttonclicked == selliron)
		{
			TextWindow.WriteLine("Please type in how much iron you want to sell");
			numbersell = TextWindow.ReadNumber();
			if ((numbersell >= 0) & (numbersell == Math.Floor(numbersell)) & (inviron >= numbersell))
			{
				sale = ironprice * numbersell;
				paysale();
				inviron = inviron - numbersell;
				TextWindow.WriteLine("Thank you for selling " + numbersell + " iron");
				updatepanel();
			}
			else
			{
				TextWindow.WriteLine("You don't have enough iron");
			}
			
		}
		
		// Same checks and steps as selling wood, using oilprice and invoil.
		if (buttonclicked == selloil)
		{
			TextWindow.WriteLine("Please type in how much oil you want to sell");
			numbersell = TextWindow.ReadNumber();
			if ((numbersell >= 0) & (numbersell == Math.Floor(numbersell)) & (invoil >= numbersell))
			{
				sale = oilprice * numbersell;
				paysale();
				invoil = invoil - numbersell;
				TextWindow.WriteLine("Thank you for selling " + numbersell + " oil");
				updatepanel();
			}
			else
			{
				TextWindow.WriteLine("You don't have enough oil");
			}
			
		}
		
		if (buttonclicked == buywood)
		{
			TextWindow.WriteLine("Please type in how much wood you want to buy");
			numberbuy = TextWindow.ReadNumber();
			// The total cost is woodprice times the amount, and it must not go over money. For
			// example, a price of 5 with 30 units costs 150 and needs at least 150 money. The
			// amount must be a whole number, not below zero.
			if ((numberbuy >= 0) & (numberbuy == Math.Floor(numberbuy)) & (money >= woodprice * numberbuy))
			{
				money = money - woodprice * numberbuy;
				invwood = invwood + numberbuy;
				TextWindow.WriteLine("Thank you for buying " + numberbuy + " wood");
				// button5 to button8 are drawn at x=50 and take the place of the first panel from
				// the Play screen, at x=30.
				updatepanel();
			}
			else
			{
				TextWindow.WriteLine("You don't have enough money");
			}
			
		}
		
		// Same checks as buying wood, using ironprice. For example, 10 units at 7 need at least 70
		// money.
		if (buttonclicked == buyiron)
		{
			TextWindow.WriteLine("Please type in how much iron you want to buy");
			numberbuy = TextWindow.ReadNumber();
			if ((numberbuy >= 0) & (numberbuy == Math.Floor(numberbuy)) & (money >= ironprice * numberbuy))
			{
				money = money - ironprice * numberbuy;
				inviron = inviron + numberbuy;
				TextWindow.WriteLine("Thank you for buying " + numberbuy + " iron");
				updatepanel();
			}
			else
			{
				TextWindow.WriteLine("You don't have enough money");
			}
			
		}
		
		// Same checks as buying wood, using oilprice.
		if (buttonclicked == buyoil)
		{
			TextWindow.WriteLine("Please type in how much oil you want to buy");
			numberbuy = TextWindow.ReadNumber();
			if ((numberbuy >= 0) & (numberbuy == Math.Floor(numberbuy)) & (money >= oilprice * numberbuy))
			{
				money = money - oilprice * numberbuy;
				invoil = invoil + numberbuy;
				TextWindow.WriteLine("Thank you for buying " + numberbuy + " oil");
				updatepanel();
			}
			else
			{
				TextWindow.WriteLine("You don't have enough money");
			}
			
		}
		
		// Play clears the instructions and builds the map. panelbackground is the rectangle behind
		// the money and inventory labels.
		if (buttonclicked == buttonplay)
		{
			// The 160 by 140 rectangle at 25,35 sits behind the labels at x=30, from y=50 to
			// y=140.
			panelbackground = Shapes.AddRectangle(160d, 140d);
			Shapes.Move(panelbackground, 25d, 35d);
			Sound.PlayChime();
			Controls.Remove(buttonplay);
			Controls.Remove(buttonhowto);
			Controls.Remove(buttonhowto2);
			Controls.Remove(buttonhowto3);
			Controls.Remove(buttonhowto4);
			Controls.Remove(buttonhowto5);
			Controls.Remove(buttonhowto6);
			Controls.Remove(buttonhowto7);
			Controls.Remove(buttonhowto8);
			Controls.Remove(buttonhowto9);
			Controls.Remove(buttonhowto10);
			Controls.Remove(buttonhowto11);
			buttonshop1 = Controls.AddButton("Shop 1", 550d, 180d);
			buttonshop2 = Controls.AddButton("Shop 2", 350d, 250d);
			buttonshop3 = Controls.AddButton("Shop 3", 400d, 400d);
			buttonshop4 = Controls.AddButton("Shop 4", 175d, 250d);
			// These first panel labels sit at x=30. Later visits and updatepanel remove them and
			// draw new ones at x=50.
			buttonmoney = Controls.AddButton("Money: " + money, 30d, 50d);
			buttoninvwood = Controls.AddButton("Wood In Inventory: " + invwood, 30d, 80d);
			buttoninviron = Controls.AddButton("Iron In Inventory: " + inviron, 30d, 110d);
			buttoninvoil = Controls.AddButton("Oil In Inventory: " + invoil, 30d, 140d);
			buttontax1 = Controls.AddButton("Tax: " + taxshop1 + "%", 550d, 205d);
			buttontax2 = Controls.AddButton("Tax: " + taxshop2 + "%", 350d, 275d);
			buttontax3 = Controls.AddButton("Tax: " + taxshop3 + "%", 400d, 425d);
			buttontax4 = Controls.AddButton("Tax: " + taxshop4 + "%", 175d, 275d);
		}
		
		// Any of the four shop buttons enters this block.
		if (((buttonclicked == buttonshop1) | (buttonclicked == buttonshop2)) | (buttonclicked == buttonshop3) | (buttonclicked == buttonshop4))
		{
			// notshopping is "yes" at the start and after Cancel, so that the shop clicked is recorded
			// with its tax rate.
			if (notshopping == "yes")
			{
				// Each branch copies the chosen shop's rate into taxwhich. The visit below draws
				// new rates only for the other three shops, so this rate stays the one shown in
				// the shop.
				if (buttonclicked == buttonshop1)
				{
					taxwhich = taxshop1;
					Sound.PlayChimes();
					shopclicked = "Shop 1";
					loaded = 1d;
				}
				
				if (buttonclicked == buttonshop2)
				{
					taxwhich = taxshop2;
					Sound.PlayChimes();
					shopclicked = "Shop 2";
					loaded = 1d;
				}
				
				if (buttonclicked == buttonshop3)
				{
					taxwhich = taxshop3;
					Sound.PlayChimes();
					shopclicked = "Shop 3";
					loaded = 1d;
				}
				
				if (buttonclicked == buttonshop4)
				{
					taxwhich = taxshop4;
					Sound.PlayChimes();
					shopclicked = "Shop 4";
					loaded = 1d;
				}
				
			}
			
			// A visit opens only when the recorded shop differs from currentshop. Clicking the
			// same shop again does nothing. So does clicking another shop while a window is open,
			// because shopclicked then still equals currentshop.
			if (shopclicked != currentshop)
			{
				// The 100 visit cost is charged here, and the money label is redrawn at x=50 as
				// button5.
				money = money - 100d;
				notshopping = "False";
				Controls.Remove(button5);
				Controls.Remove(buttonmoney);
				button5 = Controls.AddButton("Money: " + money, 50d, 50d);
				// Each of the four branches moves the marker under its shop, records currentshop,
				// draws new tax rates for the other three shops and redraws their labels at the
				// original positions.
				if (buttonclicked == buttonshop1)
				{
					Controls.Remove(button9);
					button9 = Controls.AddButton("You Are Here", 550d, 240d);
					currentshop = "Shop 1";
					taxshop2 = Math.GetRandomNumber(15d);
					taxshop3 = Math.GetRandomNumber(15d);
					taxshop4 = Math.GetRandomNumber(15d);
					Controls.Remove(button12);
					Controls.Remove(button13);
					Controls.Remove(button14);
					button12 = Controls.AddButton("Tax: " + taxshop2 + "%", 350d, 275d);
					button13 = Controls.AddButton("Tax: " + taxshop3 + "%", 400d, 425d);
					button14 = Controls.AddButton("Tax: " + taxshop4 + "%", 175d, 275d);
					loaded = 1d;
				}
				
				if (buttonclicked == buttonshop2)
				{
					Controls.Remove(button9);
					button9 = Controls.AddButton("You Are Here", 350d, 310d);
					currentshop = "Shop 2";
					taxshop1 = Math.GetRandomNumber(15d);
					taxshop3 = Math.GetRandomNumber(15d);
					taxshop4 = Math.GetRandomNumber(15d);
					Controls.Remove(button11);
					Controls.Remove(button13);
					Controls.Remove(button14);
					button11 = Controls.AddButton("Tax: " + taxshop1 + "%", 550d, 205d);
					button13 = Controls.AddButton("Tax: " + taxshop3 + "%", 400d, 425d);
					button14 = Controls.AddButton("Tax: " + taxshop4 + "%", 175d, 275d);
					loaded = 1d;
				}
				
				if (buttonclicked == buttonshop3)
				{
					Controls.Remove(button9);
					button9 = Controls.AddButton("You Are Here", 400d, 460d);
					currentshop = "Shop 3";
					taxshop1 = Math.GetRandomNumber(15d);
					taxshop2 = Math.GetRandomNumber(15d);
					taxshop4 = Math.GetRandomNumber(15d);
					Controls.Remove(button11);
					Controls.Remove(button12);
					Controls.Remove(button14);
					button11 = Controls.AddButton("Tax: " + taxshop1 + "%", 550d, 205d);
					button12 = Controls.AddButton("Tax: " + taxshop2 + "%", 350d, 275d);
					button14 = Controls.AddButton("Tax: " + taxshop4 + "%", 175d, 275d);
					loaded = 1d;
				}
				
				if (buttonclicked == buttonshop4)
				{
					Controls.Remove(button9);
					button9 = Controls.AddButton("You Are Here", 175d, 310d);
					currentshop = "Shop 4";
					taxshop1 = Math.GetRandomNumber(15d);
					taxshop2 = Math.GetRandomNumber(15d);
					taxshop3 = Math.GetRandomNumber(15d);
					Controls.Remove(button11);
					Controls.Remove(button12);
					Controls.Remove(button13);
					button11 = Controls.AddButton("Tax: " + taxshop1 + "%", 550d, 205d);
					button12 = Controls.AddButton("Tax: " + taxshop2 + "%", 350d, 275d);
					button13 = Controls.AddButton("Tax: " + taxshop3 + "%", 400d, 425d);
					loaded = 1d;
				}
				
				// Starting at 1, below every floor, makes each loop below draw at least once.
				woodprice = 1d;
				ironprice = 1d;
				oilprice = 1d;
				while (true)
				{
					if (!(woodprice < minwoodprice))
					{
						break;
					}
					
					woodprice = Math.GetRandomNumber(20d);
				}
				
				// Iron is drawn from 1 to 40 until it reaches 7, giving 7 to 40.
				while (true)
				{
					if (!(ironprice < minironprice))
					{
						break;
					}
					
					ironprice = Math.GetRandomNumber(40d);
				}
				
				// Oil is drawn from 1 to 80 until it reaches 14, giving 14 to 80.
				while (true)
				{
					if (!(oilprice < minoilprice))
					{
						break;
					}
					
					oilprice = Math.GetRandomNumber(80d);
				}
				
				// Wood is judged against 10, iron against 20 and oil against 40. GetRandomNumber
				// gives whole numbers, so exactly one branch applies; for example, wood at 10 is
				// "Neutral Price".
				if (woodprice >= 11)
				{
					pricegoodwood = "Good price for selling";
				}
				else if (woodprice <= 9)
				{
					pricegoodwood = "Good price for buying";
				}
				else if (woodprice == 10)
				{
					pricegoodwood = "Neutral Price";
				}
				
				if (ironprice >= 21)
				{
					pricegoodiron = "Good price for selling";
				}
				else if (ironprice <= 19)
				{
					pricegoodiron = "Good price for buying";
				}
				else if (ironprice == 20)
				{
					pricegoodiron = "Neutral Price";
				}
				
				if (oilprice >= 41)
				{
					pricegoodoil = "Good price for selling";
				}
				else if (oilprice <= 39)
				{
					pricegoodoil = "Good price for buying";
				}
				else if (oilprice == 40)
				{
					pricegoodoil = "Neutral Price";
				}
				
				// A white 350 by 300 rectangle at 220,150 forms the shop window behind the black
				// texts.
				GraphicsWindow.BrushColor = "white";
				shopwindow = Shapes.AddRectangle(350d, 300d);
				Shapes.Move(shopwindow, 220d, 150d);
				GraphicsWindow.BrushColor = "black";
				// The texts from textwelcome to textpick and shopwindow are removed only by Cancel,
				// which is also the only way to another shop.
				textwelcome = Shapes.AddText("Welcome To " + currentshop + "!");
				Shapes.Move(textwelcome, 225d, 155d);
				textwoodprice = Shapes.AddText("Wood = " + woodprice + " per unit    " + pricegoodwood);
				Shapes.Move(textwoodprice, 230d, 195d);
				textironprice = Shapes.AddText("Iron = " + ironprice + " per unit    " + pricegoodiron);
				Shapes.Move(textironprice, 230d, 210d);
				textoilprice = Shapes.AddText("Oil = " + oilprice + " per unit    " + pricegoodoil);
				Shapes.Move(textoilprice, 230d, 225d);
				textblank1 = Shapes.AddText(" ");
				Shapes.Move(textblank1, 230d, 240d);
				texttax = Shapes.AddText("Current Tax In This Shop: " + taxwhich + "%");
				Shapes.Move(texttax, 230d, 255d);
				textblank2 = Shapes.AddText(" ");
				Shapes.Move(textblank2, 230d, 270d);
				textpick = Shapes.AddText("Please pick in 'buy', 'sell', or 'cancel'");
				Shapes.Move(textpick, 230d, 285d);
				// Buy, Sell and Cancel sit in a row at y=320. The Buy and Sell handlers later move
				// Cancel to make room for the item label.
				buy = Controls.AddButton("  Buy  ", 235d, 320d);
				sell = Controls.AddButton("  Sell  ", 285d, 320d);
				cancel1 = Controls.AddButton("  Cancel  ", 335d, 320d);
				buyorsell = 1d;
				loaded = 0d;
				GraphicsWindow.BrushColor = "purple";
			}
			
		}
		
	}
	
	/// <summary>
	/// Draws the money and inventory panel again after a purchase or a sale.
	/// </summary>
	private static void updatepanel()
	{
		Controls.Remove(button5);
		button5 = Controls.AddButton("Money: " + money, 50d, 50d);
		Controls.Remove(button6);
		Controls.Remove(buttoninvwood);
		button6 = Controls.AddButton("Wood In Inventory: " + invwood, 50d, 80d);
		Controls.Remove(button7);
		Controls.Remove(buttoninviron);
		button7 = Controls.AddButton("Iron In Inventory: " + inviron, 50d, 110d);
		Controls.Remove(button8);
		Controls.Remove(buttoninvoil);
		button8 = Controls.AddButton("Oil In Inventory: " + invoil, 50d, 140d);
	}
	
	/// <summary>
	/// Adds a sale to money, less the shop's tax: taxwhich percent of the sale, twice that when the
	/// sale exceeds 100000.
	/// </summary>
	private static void paysale()
	{
		tax = sale * taxwhich / 100d;
		if (sale > 100000)
		{
			tax = tax * 2d;
		}
		
		money = money + sale - tax;
	}
}
