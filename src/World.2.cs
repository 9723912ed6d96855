/*
 * Static game state shared by the other classes: the coin total, prize counts per item and color
 * kept in PlayerPrefs, and timing values. addPrize and minusPrize save a count and then call
 * updatePrizes, which recomputes every bonus from getCollection, the number of complete four-color
 * sets. readPrizes only reloads counts, so the bonuses keep their previous or initial values until
 * updatePrizes next runs. Coin changes stay in memory until setCoinNumber writes them.
 */
using UnityEngine;
using System;

public class World
{


	// CoinNumber
	private static string CoinNumberLimitString = "CoinNumberLimit";
	/// <summary>
	/// Starts at 0 and is set only by updateHuangguan, so getCoinNumberLimit returns 0 until
	/// updatePrizes has run.
	/// </summary>
	private static int CoinNumberLimit = 0;

	//Create array to store prizes collections count 9 Prizes and every prizes have 4 colors, 
	private static int[,] prizes = new int[9,5];
	public static string PrizesNumberString = "prizes_key";

	// CoinNumber
	private static string CoinNumberString = "CoinNumber";
	/// <summary>
	/// -1 marks the total as not yet read from PlayerPrefs; getCoinNumber loads it on first use.
	/// </summary>
	private static int CoinNumber = -1;

// Increment coin while the user is playing
	public static int IncrementCoinStartTime = 0;
	/// <summary>
	/// In milliseconds. updateJiezhi sets it to (30 - 3c) * 1000.
	/// </summary>
	public static int IncrementCoinDuration = 30000;

	public static int IncrementCoinOfflineStartTime = 0;
	/// <summary>
	/// In seconds. updateJiezhi sets it to (9 - c) * 60, and WelcomeView divides by 60 to show
	/// minutes.
	/// </summary>
	public static int IncrementCoinOfflineDuration = 540;


		


	//Extra coin
	public static int EnableFallDown = 4;
	public static int EnableFallDownStartTime = 0;
	public static int EnableFallDownDuration = 2500; //ms

	public static int FallDownStartTime = 0;
	public static int FallDownDuration = 500; //ms

	public static int WallContinueTime = 20000;//20000ms
	public static int WallCountnueStartTime = 0;

	public static bool WallShow = false;

	public static bool LevelUpTextureShow = false;
	public static int LevelUpTextureStartTime = 0;
	public static int LevelUpTextureDuration = 2000;

	public static int mLevelUpGoldCoinIncrement = 0;
	public static int mCoinShower = 0;
	public static int mPrizeCoinNumber = 9;
	public static int mBookCollectionNumber = 0;
	public static int mSpecialCoinRecorvery = 0;
	public static int mPrizesRecorvery = 0;

	/// <summary>
	/// These color codes index the second dimension of prizes. NONE_COLOR, 0, is the default color
	/// of coins and is never loaded or checked by getCollection.
	/// </summary>
	public static int NONE_COLOR = 0;
	public static int RED = 1;
	public static int YELLOW = 2;
	public static int BLUE = 3;
	public static int GREEN = 4;


	/**
	 * Read prizes array from PlayerPrefs, if have any prize in it
	 * 
	 * 
	 */
	public static void readPrizes() {

		// Init array content
		for(int i=0; i<9; i++){
			for(int j=0; j<5; j++) {
				prizes[i, j] = 0;
			}
		}

		// Rows 1 to 8 and colors 1 to 4 come from keys such as p_3_2. Row 0 and color 0 stay zero
		// from the loop above.
		for(int i=1; i<9; i++){
			for(int j=1; j<5; j++) {
				prizes[i,j] = PlayerPrefs.GetInt("p_"+i+"_"+j, 0);
			}
		}
	}

	public static int getPrizes(int index, int color) {
		return prizes[index, color];
	}

	/// <summary>
	/// There is no bounds check: index must be 0 to 8 and color 0 to 4, or the array access throws.
	/// The new count is saved at once under p_index_color.
	/// </summary>
	public static void addPrize(int index, int color) {
		prizes[index, color] += 1;

		PlayerPrefs.SetInt("p_"+index+"_"+color, prizes[index, color]);
		updatePrizes();
	}

	public static void minusPrize(int index, int color) {
		// The count never goes below zero, but it is saved and the bonuses are recomputed either
		// way.
		if(prizes[index, color] > 0) {
			prizes[index, color] -= 1;
		}
		PlayerPrefs.SetInt("p_"+index+"_"+color, prizes[index, color]);
		updatePrizes();
	}



	/**
	 * Calculate how many full sets of this prize have been collected:
	 * the smallest count over all colors, at most 6
	 * 
	 * @ param number prize index of the prize
	 */
	public static int getCollection(int index) {
		// 1000 only seeds the minimum. Counts of 3, 1, 4 and 2 for the four colors give 1; if
		// every color has 8, the minimum of 8 is capped to 6.
		int collect = 1000;
		for(int i=1; i<5; i++) {
			collect = (collect < prizes[index, i])? collect : prizes[index, i];
		}
		return (collect < 6)? collect : 6;
	}

	public static int getCoinNumberLimit() {
		return CoinNumberLimit;
	}


	public static int getCoinNumber() {
		if(CoinNumber < 0) {
			// Defaults to 40 coins when nothing has been saved.
			CoinNumber = PlayerPrefs.GetInt(CoinNumberString, 40);
		}
		return CoinNumber;
	}


	public static void setCoinNumber() {
		// Only this method writes the total back; addCoinNumber changes the in-memory value alone.
		PlayerPrefs.SetInt(CoinNumberString, getCoinNumber());
	}

	public static void addCoinNumber(int number) {
		// No limit is applied here; the coins in this document add 1 to 5 per landing.
		CoinNumber = getCoinNumber() + number;
	}

	public static void handlerCoinFall() {
	}

	public static void updatePrizes() {

		// The order of these calls does not matter, because each update reads only prizes and
		// writes its own fields.
		updateBaoxiang();
		updateBeizi();
		updateHuangguan();
		updateZuanshi();
		updateTouhuan();
		updateJiezhi();
		updateBook();
		updateDeng();

	}

	public static void updateBaoxiang() {
		int c = getCollection(GameController.ITEM_BAOXIANG);


		// Sets mLevelUpGoldCoinIncrement by set count: 0, 3, 5, 7, 8, 9 and 10 for 0 through 6
		// sets.
		if(c == 0) {
			mLevelUpGoldCoinIncrement = 0;
		}
		else if(c == 1) {
			mLevelUpGoldCoinIncrement = 3;
		}
		else if(c == 2) {
			mLevelUpGoldCoinIncrement = 5;
		}
		else if(c == 3) {
			mLevelUpGoldCoinIncrement = 7;
		}
		else if(c == 4) {
			mLevelUpGoldCoinIncrement = 8;
		}
		else if(c == 5) {
			mLevelUpGoldCoinIncrement = 9;
		}
		else if(c == 6) {
			mLevelUpGoldCoinIncrement = 10;
		}
		else {
			mLevelUpGoldCoinIncrement = 10;
		}
	}




	public static void updateBeizi() {
		int c = getCollection(GameController.ITEM_BEIZI);
		// Ranges from 8 with no sets to 14 with six.
		mCoinShower = 8 + c;
	}

	public static void updateHuangguan() {
		int c = getCollection(GameController.ITEM_HUANGGUAN);
		// For example, 2 full sets give a limit of 46; the range is 40 to 58.
		CoinNumberLimit = 40 + c*3;
	}

	public static void updateZuanshi() {


		int c = getCollection(GameController.ITEM_ZUANSHI);
		// Falls from 9 to 3 as the set count goes from 0 to 6.
		mPrizeCoinNumber = 9 - c;
	}

	public static void updateTouhuan() {
		int c = getCollection(GameController.ITEM_TOUHUAN);
		// 20000 ms with no sets, plus 5000 ms per set, up to 50000 ms.
		WallContinueTime = (20 + c*5)*1000;
	}

	public static void updateJiezhi() {
		int c = getCollection(GameController.ITEM_JIEZHI);

		// With c = 2, online is 24000 ms and offline is 7 * 60 = 420 s; at 6 sets they reach 12000
		// ms and 180 s.
		IncrementCoinDuration = (30 - 3*c)*1000;
		IncrementCoinOfflineDuration = (9 - c)*60;
	}


	public static void updateBook() {
		int c = getCollection(GameController.ITEM_BOOK);
		// Copies the set count directly, 0 to 6.
		mBookCollectionNumber = c;
	}

	public static void updateDeng() {
		int c = getCollection(GameController.ITEM_DENG);

		// mPrizesRecorvery drops first, to 5, 4 and 3 for one to three sets. mSpecialCoinRecorvery
		// stays at 10000 until four sets, then goes 5, 4, 3. Counts above 6 cannot reach here
		// because getCollection caps at 6.
		if(c == 0) {
			mSpecialCoinRecorvery = 10000;
			mPrizesRecorvery = 10000;
		}
		else if(c == 1) {
			mSpecialCoinRecorvery = 10000;
			mPrizesRecorvery = 5;
		}
		else if(c == 2) {
			mSpecialCoinRecorvery = 10000;
			mPrizesRecorvery = 4;
		}
		else if(c == 3) {
			mSpecialCoinRecorvery = 10000;
			mPrizesRecorvery = 3;
		}
		else if(c == 4) {
			mSpecialCoinRecorvery = 5;
			mPrizesRecorvery = 3;
		}
		else if(c == 5) {
			mSpecialCoinRecorvery = 4;
			mPrizesRecorvery = 3;
		}
		else if(c == 6) {
			mSpecialCoinRecorvery = 3;
			mPrizesRecorvery = 3;
		}
	}

	// Save the time for this play
	public static void saveTimeTick() {
		// DateTime.Now.ToString uses local time and the current culture's format, so reading it
		// back needs the same culture.
		DateTime now = DateTime.Now;
		Debug.Log ("nowString: " + now.ToString());
		PlayerPrefs.SetString("timetick", now.ToString());
	}
	
	public static string getTimeTick() {
		// Returns null when no time has been saved.
		return PlayerPrefs.GetString("timetick", null);
	}
	
}
