/*
 * Checks the game's rules against PlayerPrefs: the level XP table and how XP carries over, the
 * prize sets counted per item, the bonuses those sets write into World's static fields, and how
 * PrizeManager hands out, saves and restores board objects. The tests read and write keys such as
 * p_<item>_<colour>, level_key and xp_key. They rely on a fresh prefs file and freshly reset
 * static state. Prize tests call World.readPrizes before asking for counts, and the bonus values
 * are checked only after World.updatePrizes.
 */
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>The rules that play rests on: Level, World and PrizeManager.</summary>
public class RulesTests
{
	public RulesTests()
	{
		// xUnit builds a new instance for each test, so every test gets an empty prefs file and
		// static fields as they were at game start.
		Run.NewPrefs();
	}

	[Theory]
	[InlineData(10, 100)]
	[InlineData(11, 200)]
	[InlineData(100, 300)]
	[InlineData(200, 400)]
	[InlineData(300, 500)]
	[InlineData(500, 800)]
	[InlineData(0, 1000)]
	public void LevelXPTableRanges(int level, int xp)
	{
		Assert.Equal(xp, Level.getLevelXP(level));
	}

	[Fact]
	public void LevelCarriesXPOverSeveralLevelsAndSavesOnlyOnALevelUp()
	{
		PlayerPrefs.SetInt("level_key", 10);
		PlayerPrefs.SetInt("xp_key", 50);
		Level level = new Level();
		Assert.False(level.addXP(40));
		Assert.Equal(50, PlayerPrefs.GetInt("xp_key"));
		// 40 + 310 on top of 50 gives 400 XP: 100 for level 10 and 200 for level 11 leave 100 XP
		// at level 12, and the level-up writes the new level to prefs.
		Assert.True(level.addXP(310));
		Assert.Equal(12, level.getLevel());
		Assert.Equal(100, level.getXP());
		Assert.Equal(12, PlayerPrefs.GetInt("level_key"));
		// Without a level-up, the added XP stays in memory until save() is called.
		level.addXP(30);
		Assert.Equal(100, PlayerPrefs.GetInt("xp_key"));
		level.save();
		Assert.Equal(130, PlayerPrefs.GetInt("xp_key"));
	}

	[Fact]
	public void SetsCollectedAreTheLeastCountOverTheColoursCappedAtSix()
	{
		int[] counts = { 3, 1, 4, 2 };
		for (int c = 1; c <= 4; c++)
		{
			PlayerPrefs.SetInt("p_1_" + c, counts[c - 1]);
			// Item 2 holds 8 to 11 per colour, so its least count of 8 is capped to 6. Item 3 has
			// no keys and counts 0.
			PlayerPrefs.SetInt("p_2_" + c, 7 + c);
		}
		World.readPrizes();
		Assert.Equal(1, World.getCollection(1));
		Assert.Equal(6, World.getCollection(2));
		Assert.Equal(0, World.getCollection(3));
	}

	[Theory]
	[InlineData(0, 0, 10000, 10000)]
	[InlineData(1, 3, 10000, 5)]
	[InlineData(4, 8, 5, 3)]
	[InlineData(6, 10, 3, 3)]
	public void EachBonusFollowsTheSetsOfItsItem(int sets, int levelUpCoins, int coinRecovery, int prizeRecovery)
	{
		for (int item = 1; item <= 8; item++)
		{
			for (int c = 1; c <= 4; c++) PlayerPrefs.SetInt("p_" + item + "_" + c, sets);
		}
		World.readPrizes();
		World.updatePrizes();
		Assert.Equal(levelUpCoins, World.mLevelUpGoldCoinIncrement);
		Assert.Equal(8 + sets, World.mCoinShower);
		Assert.Equal(40 + 3 * sets, World.getCoinNumberLimit());
		Assert.Equal(9 - sets, World.mPrizeCoinNumber);
		Assert.Equal((20 + 5 * sets) * 1000, World.WallContinueTime);
		Assert.Equal((30 - 3 * sets) * 1000, World.IncrementCoinDuration);
		Assert.Equal((9 - sets) * 60, World.IncrementCoinOfflineDuration);
		Assert.Equal(sets, World.mBookCollectionNumber);
		Assert.Equal(coinRecovery, World.mSpecialCoinRecorvery);
		Assert.Equal(prizeRecovery, World.mPrizesRecorvery);
	}

	[Fact]
	public void AddAndMinusPrizeAreSavedAndMinusStopsAtZero()
	{
		World.readPrizes();
		World.addPrize(GameController.ITEM_BOOK, World.BLUE);
		Assert.Equal(1, PlayerPrefs.GetInt("p_3_3"));
		World.minusPrize(GameController.ITEM_BOOK, World.BLUE);
		World.minusPrize(GameController.ITEM_BOOK, World.BLUE);
		Assert.Equal(0, World.getPrizes(GameController.ITEM_BOOK, World.BLUE));
		// The -1 default shows that a zero is written, rather than the key being left unset.
		Assert.Equal(0, PlayerPrefs.GetInt("p_3_3", -1));
	}

	[Fact]
	public void EveryNthCoinBringsASilverCoinThenASpecialCoinThenAPrize()
	{
		Run.Start();
		PrizeManager manager = new PrizeManager();
		manager.AddSpeicalCoin("BlueCoin");
		manager.AddPrize("Deng");
		ArrayList board = new ArrayList();
		int[] results = new int[27];
		// The 9th, 18th and 27th calls return 0, 1 and 2 and add a silver coin, the special coin
		// and then the prize to the board. The calls checked in between return -2.
		for (int i = 0; i < 27; i++) results[i] = manager.increnment(board);
		Assert.Equal(new[] { 0, 1, 2 }, new[] { results[8], results[17], results[26] });
		Assert.All(new[] { 0, 7, 9, 25 }, i => Assert.Equal(-2, results[i]));
		Assert.IsType<SliverCoin>(board[0]);
		Assert.IsType<BlueCoin>(board[1]);
		Assert.IsType<Deng>(board[2]);
	}

	[Fact]
	public void APrizeAndASpecialCoinAreSavedAndRestoredByTheirNames()
	{
		Run.Start();
		PrizeManager manager = new PrizeManager();
		Assert.Equal("book 1.5 5 3.25", manager.save(0, new Book(new Vector3(1.5f, 5f, 3.25f), World.BLUE)));
		manager.save(1, new SliverCoin(new Vector3(-4f, 2f, 9f)));
		PObject book = manager.restore(0);
		PObject coin = manager.restore(1);
		Assert.IsType<Book>(book);
		Assert.Equal(World.BLUE, book.color);
		// Restore keeps x and z but puts y at 0.6, whatever height was saved.
		Assert.Equal(new Vector3(1.5f, 0.6f, 3.25f), book.monster.transform.position);
		Assert.IsType<SliverCoin>(coin);
		Assert.Equal(new Vector3(-4f, 0.6f, 9f), coin.monster.transform.position);
	}
}
