/*
 * Plays the game through Game's taps, frames and waits, then checks the result by object name: the
 * texts and pictures of active objects, coins, XP, level, the board in GameController.objectlist,
 * and the sound and animation names recorded since the last Report. Every test first writes the
 * saved state it needs with PlayerPrefs and only then starts the game, because the start reads
 * that state. The constructor runs before each test, as xUnit builds a new instance for each one.
 * Engine state is static and shared, and the Game constructor resets it.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>What a player does, each run from GameController in the example's scene, by taps.</summary>
public class PlayTests
{
	public PlayTests()
	{
		Run.NewPrefs();
	}

	/// <summary>
	/// GameObject.Find sees only active objects, so these throw on a hidden one; tests check hidden
	/// screens with Assert.Null(GameObject.Find(...)) instead.
	/// </summary>
	private static string Text(string name)
	{
		return GameObject.Find(name).guiText.text;
	}

	private static string Picture(string name)
	{
		// The texture's name: a blank named after the object, or after the behaviour field that
		// supplied it, such as oneCoinTexture.
		return GameObject.Find(name).guiTexture.texture.name;
	}

	private static void SetAll(int item, int count)
	{
		// Sets the key p_ITEM_COLOUR for colours 1 to 4; the first test reads p_4_2 back as
		// getPrizes(ITEM_DENG, World.YELLOW).
		for (int c = 1; c <= 4; c++) PlayerPrefs.SetInt("p_" + item + "_" + c, count);
	}

	[Fact]
	public void StartLaysTheDefaultCoinsAndShowsTheWelcomeScreenWithTimeFrozen()
	{
		PlayerPrefs.SetInt("p_4_2", 3);
		Run.Start();
		Assert.Equal(38, Run.Count<GoldCoin>());
		Assert.Equal(3, World.getPrizes(GameController.ITEM_DENG, World.YELLOW));
		// Time stays frozen under the welcome screen: with timeScale 0 a frame skips FixedUpdate
		// and the physics, and deltaTime is 0.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("While you are away, you've got 0 Coins\n\nWhile offline : 9 minutes/per coin\n"
			+ "While playing : 30 seconds/per coin\n\nCoins gained this way can't put your \ntotal coins above 40.", Text("GUI_Welcome"));
	}

	[Fact]
	public void WelcomeOpensTheIntroductionAndContinueGrantsTheOfflineCoins()
	{
		PlayerPrefs.SetInt("CoinNumber", 30);
		// An hour away at 9 minutes a coin earns 6 whole coins, and 30 + 6 = 36 stays under the
		// limit of 40.
		PlayerPrefs.SetString("timetick", DateTime.Now.AddSeconds(-3600).ToString());
		Game game = Run.Start();
		Assert.StartsWith("While you are away, you've got 6 Coins", Text("GUI_Welcome"));
		game.Tap("intro_wenhao");
		Assert.Null(GameObject.Find("GUI_Welcome"));
		Assert.StartsWith("Buy a coin pusher machine for your phone!", Text("GUI_Introduction"));
		game.Tap(10, 10);
		Assert.Null(GameObject.Find("GUI_Introduction"));
		Assert.NotNull(GameObject.Find("GUI_Welcome"));
		Assert.Equal(0, Time.timeScale);
		game.Tap("intro_continue");
		Assert.Null(GameObject.Find("GUI_Welcome"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(36, World.getCoinNumber());
	}

	[Fact]
	public void ATapOnTheStripDropsAGoldCoinAtTheTappedX()
	{
		Game game = Run.Play();
		game.Tap(120, 690);
		Assert.Equal(39, World.getCoinNumber());
		GoldCoin coin = Assert.IsType<GoldCoin>(Assert.Single(GameController.objectlist));
		Assert.InRange(coin.monster.transform.position.x, -2.96f, -2.94f);
	}

	[Theory]
	[InlineData(40, 5, 36, 4)]
	[InlineData(0, 1, 0, 0)]
	public void NoCoinDropsWithNoDropsOrNoCoinsLeft(int coins, int taps, int coinsAfter, int dropped)
	{
		PlayerPrefs.SetInt("CoinNumber", coins);
		Game game = Run.Play();
		// With 40 coins, five taps drop four coins, and the fifth finds no drop left; with 0 coins
		// a tap drops nothing and spends nothing.
		for (int i = 0; i < taps; i++) game.Tap("GUI_tap");
		Assert.Equal(coinsAfter, World.getCoinNumber());
		Assert.Equal(dropped, GameController.objectlist.Count);
	}

	[Fact]
	public void ACaughtGoldCoinGivesACoinAndXPAndEveryNinthASilverCoin()
	{
		Game game = Run.Play();
		GameController.coinDropTime.Add(Environment.TickCount - 2000);
		Run.Fall(game, new GoldCoin(Run.PastFront()));
		Assert.Equal(41, World.getCoinNumber());
		Assert.Equal(1, GameController.level.getXP());
		Assert.Equal("oneCoinTexture", Picture("DropCoinTexture"));
		Assert.Contains("DropCoinSound", AudioSource.started);
		Assert.Empty(GameController.objectlist);
		GoldCoin[] eight = new GoldCoin[8];
		// Offsets -1 to -8 keep the eight apart; with the first catch that makes nine gold coins
		// caught, and the ninth puts one SliverCoin on the board.
		for (int i = 0; i < 8; i++) eight[i] = new GoldCoin(Run.PastFront(-1 - i));
		Run.Fall(game, eight);
		Assert.Equal(1, Run.Count<SliverCoin>());
		Assert.Contains("SpecialCoinShowSound", AudioSource.started);
	}

	[Theory]
	[InlineData(2, "twoCoinsTexture")]
	[InlineData(3, "threeCoinsTexture")]
	[InlineData(5, "fourCoinTexture")]
	public void QuickCatchesShowTheirCombo(int coins, string picture)
	{
		Game game = Run.Play();
		GoldCoin[] caught = new GoldCoin[coins];
		for (int i = 0; i < coins; i++) caught[i] = new GoldCoin(Run.PastFront(-1 - i));
		Run.Fall(game, caught);
		Assert.Equal(picture, Picture("DropCoinTexture"));
		// Each catch plays the DropCoinTexture animation once, and five quick catches still show
		// fourCoinTexture, the last picture.
		Assert.Equal(coins, Animation.started.FindAll(n => n == "DropCoinTexture").Count);
	}

	[Theory]
	[InlineData("BigCoin", 2, 4, "GiantCoinTexture", 0)]
	[InlineData("BlueCoin", 2, 1, "CoinWallTexture", 0)]
	[InlineData("DarkBuleCoin", 2, 1, "CoinShowerTexture", 8)]
	[InlineData("GoldGoldCoin", 5, 1, null, 0)]
	[InlineData("RedCoin15", 1, 15, null, 0)]
	[InlineData("RedCoin30", 1, 30, null, 0)]
	[InlineData("RedCoin50", 1, 50, null, 0)]
	[InlineData("SliverCoin", 2, 1, null, 0)]
	public void ACaughtSpecialCoinGivesItsCoinsXPAndEffect(string name, int coins, int xp, string animation, int shower)
	{
		Game game = Run.Play();
		Run.Fall(game, SpecialCoinFactory.create(name, Run.PastFront()));
		// These tests start with 40 coins, so each row's coins are added to 40; DarkBuleCoin's
		// shower lays 8 gold coins on the board.
		Assert.Equal(40 + coins, World.getCoinNumber());
		Assert.Equal(xp, GameController.level.getXP());
		Assert.Contains("PrizeBravoSound", AudioSource.started);
		if (animation != null) Assert.Contains(animation, Animation.started);
		Assert.Equal(shower, Run.Count<GoldCoin>());
	}

	[Theory]
	[InlineData(0, 0, 0)]
	[InlineData(1, 1, 0)]
	[InlineData(4, 1, 1)]
	public void AGoldGoldCoinBringsMoreByTheBooksCollected(int books, int specialCoins, int prizes)
	{
		SetAll(GameController.ITEM_BOOK, books);
		Game game = Run.Play();
		Run.Fall(game, new GoldGoldCoin(Run.PastFront()));
		// No books bring nothing extra, one book of each colour brings one special coin, and four
		// of each bring a prize as well.
		Assert.Equal(specialCoins, Run.Count<SpecialCoin>());
		Assert.Equal(prizes, Run.Count<Prizes>());
	}

	[Fact]
	public void ACaughtPrizeIsCountedSavedAndItsBonusFollows()
	{
		PlayerPrefs.SetInt("p_4_2", 1);
		PlayerPrefs.SetInt("p_4_3", 1);
		PlayerPrefs.SetInt("p_4_4", 1);
		Game game = Run.Play();
		Assert.Equal(10000, World.mPrizesRecorvery);
		Run.Fall(game, new Deng(Run.PastFront(), World.RED));
		Assert.Equal(1, World.getPrizes(GameController.ITEM_DENG, World.RED));
		Assert.Equal(1, PlayerPrefs.GetInt("p_4_1"));
		// Colours 2 to 4 of item 4 are already saved, so the red lamp completes the set and the
		// value falls from 10000 to 5.
		Assert.Equal(5, World.mPrizesRecorvery);
		Assert.Contains("PrizeBravoSound", AudioSource.started);
	}

	[Fact]
	public void ASpecialCoinOrPrizeLostOverASideGivesNothing()
	{
		Game game = Run.Play();
		Run.Fall(game, new BlueCoin(Run.OverSide()));
		Assert.Equal(40, World.getCoinNumber());
		Assert.False(World.WallShow);
		Assert.Contains("GuitercoinTexture", Animation.started);
		Assert.Contains("DropCoinFailedSound", AudioSource.started);
		game.Report(); // the sounds and animations so far are told, and forgotten
		Run.Fall(game, new Deng(Run.OverSide(), World.RED));
		Assert.Equal(0, World.getPrizes(GameController.ITEM_DENG, World.RED));
		Assert.DoesNotContain("GuitercoinTexture", Animation.started);
		Assert.Contains("DropCoinFailedSound", AudioSource.started);
	}

	[Fact]
	public void LostSpecialCoinsAndPrizesMayComeBackByTheLampsChance()
	{
		SetAll(GameController.ITEM_DENG, 6);
		Game game = Run.Play();
		for (int i = 0; i < 40; i++)
		{
			GameController.objectlist.Add(new BlueCoin(Run.OverSide()));
			GameController.objectlist.Add(new Deng(Run.OverSide(), World.RED));
		}
		// Wait(1) runs 50 frames of 0.02 s without sleeping, as Paced is false; the range 1 to 39
		// out of 40 asks for some, but not all, of each kind to come back.
		game.Wait(1);
		Assert.InRange(Run.Count<SpecialCoin>(), 1, 39);
		Assert.InRange(Run.Count<Prizes>(), 1, 39);
	}

	[Fact]
	public void XPRaisesTheLevelWithItsBonusCoins()
	{
		SetAll(GameController.ITEM_BAOXIANG, 1);
		Game game = Run.Play();
		// Two RedCoin50 give 100 XP, all spent on reaching level 2; the coins are 40 + 1 + 1 + 3,
		// the last 3 being the level's bonus.
		Run.Fall(game, new RedCoin50(Run.PastFront()), new RedCoin50(Run.PastFront(-4)));
		Assert.Equal(2, GameController.level.getLevel());
		Assert.Equal(0, GameController.level.getXP());
		Assert.Equal(45, World.getCoinNumber());
		Assert.Contains("LevelUpTexture", Animation.started);
		Assert.Contains("LevelUpSound", AudioSource.started);
		Assert.Equal("2", Text("level_number"));
	}

	[Theory]
	[InlineData(10, 11)]
	[InlineData(40, 40)]
	public void ACoinComesBackEachPeriodUnderTheLimit(int coins, int coinsAfter)
	{
		PlayerPrefs.SetInt("CoinNumber", coins);
		SetAll(GameController.ITEM_JIEZHI, 6);
		Game game = Run.Start();
		Assert.Contains("While playing : 12 seconds/per coin", Text("GUI_Welcome"));
		game.Tap("intro_continue");
		// Six rings of each colour cut the playing period to 12 s. Moving the period's start back
		// 12001 ms makes one period due at the next frame, which adds a coin at 10 but not at the
		// limit of 40.
		World.IncrementCoinStartTime -= 12001;
		game.Frame();
		Assert.Equal(coinsAfter, World.getCoinNumber());
		Assert.Equal(coins < coinsAfter, AudioSource.started.Contains("EarnCoinSound"));
		Assert.InRange(int.Parse(Text("last_coin_second")), 11, 12);
	}

	[Fact]
	public void ThePrizeScreenShowsAnItemAndSellsOneOfAColour()
	{
		PlayerPrefs.SetInt("p_4_1", 2);
		Game game = Run.Play();
		game.Tap("GUI_prizes");
		Assert.Equal(0, Time.timeScale);
		game.Tap("item_deng");
		Assert.Equal("Genie Lamp", Text("item_title"));
		Assert.StartsWith("Give a chance to recover prizes", Text("item_prize_description"));
		Assert.Equal("DengTexture", Picture("item_text"));
		Assert.Equal(" X 2", Text("number_hong"));
		Assert.Equal("g0", Picture("item_deng_gold"));
		game.Tap("color_hong");
		// Two red lamps are held: one sells for 4 coins, 40 + 4 = 44, and its saved count falls to
		// 1.
		Assert.Equal("Sell for 4 Coins.", Text("item_sell_number"));
		Assert.Equal("DengTexture_hong", Picture("item_sell_image"));
		game.Tap("item_sell_button");
		Assert.Equal(44, World.getCoinNumber());
		Assert.Equal(1, PlayerPrefs.GetInt("p_4_1"));
		game.Tap("item_deng");
		// After reopening the item without a colour tap, and again with green chosen, of which
		// none are held, selling adds no coin.
		game.Tap("item_sell_button");
		Assert.Equal(44, World.getCoinNumber());
		game.Tap("color_lv");
		game.Tap("item_sell_button");
		Assert.Equal(44, World.getCoinNumber());
		game.Tap("item_back");
		Assert.Null(GameObject.Find("item_list"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ABlueCoinRaisesTheWallsForTheirTimeThenLowersThem()
	{
		Game game = Run.Play();
		Run.Fall(game, new BlueCoin(Run.PastFront()));
		game.Wait(2);
		Assert.True(World.WallShow);
		Assert.InRange(GameObject.Find("Wall1").transform.position.y, Scene.WallBottom + 10, Scene.WallBottom + 10.2f);
		Assert.InRange(GameObject.Find("Wall2").transform.position.y, Scene.WallBottom + 10, Scene.WallBottom + 10.2f);
		// The walls rose by 10 in 2 s, up to the table height. Setting the start one ms past
		// WallContinueTime ends their time, and 3 s bring them back to WallBottom.
		World.WallCountnueStartTime = Environment.TickCount - World.WallContinueTime - 1;
		game.Wait(3);
		Assert.False(World.WallShow);
		Assert.InRange(GameObject.Find("Wall1").transform.position.y, Scene.WallBottom - 0.2f, Scene.WallBottom + 0.2f);
	}

	[Fact]
	public void PauseSavesTheGameWithPendingOfflineCoinsAndShowsTheWelcomeAgain()
	{
		PlayerPrefs.SetInt("CoinNumber", 30);
		PlayerPrefs.SetString("timetick", DateTime.Now.AddSeconds(-3600).ToString());
		Game game = Run.Start();
		// A lamp placed on the table surface, inside both sides and the depth; Pause saves it as
		// prize_key_0 while the welcome screen keeps time frozen.
		GameController.objectlist.Add(new Deng(new Vector3(-5, 0.082f, 5), World.GREEN));
		game.Pause();
		// Pause saves the 6 offline coins as well, 30 + 6, before continue is ever tapped.
		Assert.Equal(36, PlayerPrefs.GetInt("CoinNumber"));
		Assert.Equal(1, PlayerPrefs.GetInt("level_key"));
		Assert.InRange((DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("timetick"))).TotalSeconds, 0, 5);
		Assert.Equal(1, PlayerPrefs.GetInt("prize_number"));
		Assert.Equal("deng", PlayerPrefs.GetString("prize_key_0"));
		Assert.NotNull(GameObject.Find("GUI_Welcome"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ComingBackGoesOnWithTheSavedGameAndTheCoinsEarnedAway()
	{
		Run.Start().Quit();
		Game game = Run.Start();
		game.Tap("intro_continue");
		Assert.Equal(40, World.getCoinNumber());
		for (int i = 0; i < 4; i++) game.Tap("GUI_tap");
		GameController.objectlist.Add(new Zuanshi(new Vector3(-5, 0.082f, 5), World.YELLOW));
		World.addPrize(GameController.ITEM_JIEZHI, World.BLUE);
		game.Quit();
		PlayerPrefs.SetString("timetick", DateTime.Now.AddSeconds(-3600).ToString());
		game = Run.Start();
		Assert.Equal(1, Run.Count<Zuanshi>());
		Assert.Equal(1, World.getPrizes(GameController.ITEM_JIEZHI, World.BLUE));
		// Four taps left 36 coins; an hour away could earn 6, but only 4 fit under the limit of
		// 40.
		Assert.StartsWith("While you are away, you've got 4 Coins", Text("GUI_Welcome"));
		game.Tap("intro_continue");
		Assert.Equal(40, World.getCoinNumber());
	}

	[Fact]
	public void PicturesAreSizedToTheScreen()
	{
		Game game = Run.Start(720, 1200);
		// 720 × 1200 is 1.5 times 480 × 800, so GUI_tap's 480 × 100 becomes 720 × 150.
		Assert.Equal(new Rect(0, 0, 720, 150), GameObject.Find("GUI_tap").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 720, 1200), GameObject.Find("GUI_Background").guiTexture.pixelInset);
		game.Tap("intro_continue");
		Assert.Equal(1, Time.timeScale);
	}
}
