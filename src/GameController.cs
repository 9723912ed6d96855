/*
 * Runs a coin-pushing table scene. Awake finds scene objects by name, hides the overlay screens,
 * registers prizes and special coins with PrizeManager and loads prize counts through World. Start
 * scales the screen against a 480x800 layout, builds touch rectangles, lays out the starting grid
 * of coins and restores saved non-coin objects. Each Update refills the drop allowance and the
 * coin count on millisecond timers, sends a finished touch to whichever screen is showing, and
 * sweeps objectlist for objects that have left the table. Three flags choose the screen, and
 * overlay screens hold Time.timeScale at 0. Pausing or quitting saves state, and the next OnGUI
 * works out offline earnings and shows the welcome screen.
 */
using System.Collections;
using UnityEngine;
using System;

public class GameController : MonoBehaviour
{
	/// <summary>
	/// Created in Awake and saved by pause().
	/// </summary>
	public static Level level;
	/// <summary>
	/// Created and filled in Awake, then used to save and restore objects and to spawn rewards into
	/// objectlist.
	/// </summary>
	public PrizeManager mPrizeManager;
	
  /// <summary>
  /// Screen rectangle in pixels with y measured from the top, built in init and hit-tested by
  /// conatin.
  /// </summary>
  public Rect gui_prizes_rect;
  public GameObject gui_prizes;
  public Rect gui_tap_rect;
  public GameObject gui_tap;
  
  GameObject zuozi;
  
  private GameObject gui_welcomeView;
  private GameObject gui_welcome_titleView;
  private GameObject gui_backgroundView;
  private GameObject gui_introductionView;
  private GameObject gui_introduction_titleView;
  /// <summary>
  /// At most one of these three flags is set at a time, and the game screen is active only when all
  /// three are false (see isGameStatus).
  /// </summary>
  private bool showWelcomeStatus = false;
  private bool showItemStatus = false;
  private bool showIntroductionStatus = false;
  /// <summary>
  /// Target of the four animation methods, which play its animation and pass a count of 1 to 4 to
  /// its DropCoinTextureController.
  /// </summary>
  private GameObject DropCoinTexture;

  private GameObject EarnCoinSound;
  private GameObject DropCoinSound;
  private GameObject DropCoinFailedSound;
  private GameObject CoinWallShowSound;
  private GameObject PrizeBravoSound;
  private GameObject PrizeShowSound;
  private GameObject SpecialCoinShowSound;

  public static GoldCoinPool mGoldCoinPool;
  
  private GameObject oneCoinTexture;
  private GameObject twoCoinsTexture;
  private GameObject threeCoinsTexture;

  public static bool oneCoinAnimation = false;
  public static int oneCoinAnimationStartTime = 0;
  public static int oneCoinAnimationDurationTime = 1200;
  public static bool twoCoinAnimation = false;
  public static int twoCoinAnimationStartTime = 0;
  public static int twoCoinAnimationDurationTime = 1200;
  public static bool threeCoinAnimation = false;
  public static int threeCoinAnimationStartTime = 0;
  public static int threeCoinAnimationDurationTime = 1200;
  /// <summary>
  /// Coins per row of the starting grid. Start fills and places only rows 0 to 6, which gives
  /// 4+5+5+6+6+6+6 = 38 coins.
  /// </summary>
  static int[] DefaultCoinLineNumber = new int[] { 4, 5, 5, 6, 6, 6, 6, 6 };
  /// <summary>
  /// Start allocates only the first eight slots, sized from DefaultCoinLineNumber.
  /// </summary>
  static Vector3[][] DefaultCoinsPositon = new Vector3[10][];

  /// <summary>
  /// Scratch list reused by handlerfallingObjects each frame to collect the objects still on the
  /// table.
  /// </summary>
  ArrayList templist = new ArrayList();
  /// <summary>
  /// Every live object on the table. handlerfallingObjects rebuilds it in place each frame, and the
  /// spawn methods append to it.
  /// </summary>
  public static ArrayList objectlist = new ArrayList();
  /// <summary>
  /// Read by getCombineNumber, oldest entry first and newest entry last; Start clears it.
  /// </summary>
  public static ArrayList coinDropTime = new ArrayList();
  /// <summary>
  /// dropCoin appends each coin the player drops.
  /// </summary>
  public static ArrayList fallObjectList = new ArrayList();
  public Texture fourCoinTexture;
  public Texture xpprogressTexture;
  public Texture xpprogressFillTexture;
  public Texture pointTexture;
  public Texture prizesTexture;
  public Texture mGrayTexture;
  public Texture mBackTexture;

  GameObject wall1;
  GameObject wall2;
  GameObject LevelUpTexture;
  GameObject LevelUpSound;
  GameObject CoinShowerTexture;
  GameObject CoinWallerTexture;
  GameObject GiantCoinTexture;
  GameObject GuitercoinTexture;

  GameObject item_color;
  GameObject item_list;
  GameObject item_number;
  GameObject item_baoxiang;
  GameObject item_beizi;
  GameObject item_book;
  GameObject item_deng;
  GameObject item_huangguan;
  GameObject item_jiezhi;
  GameObject item_touhuan;
  GameObject item_zuanshi;

  GameObject item_baoxiang_gold;
  GameObject item_beizi_gold;
  GameObject item_book_gold;
  GameObject item_deng_gold;
  GameObject item_huangguan_gold;
  GameObject item_jiezhi_gold;
  GameObject item_touhuan_gold;
  GameObject item_zuanshi_gold;

  /// <summary>
  /// Item ids run from 1 to 8, so they index item_name directly and are passed to World as the item
  /// key.
  /// </summary>
  public static int ITEM_BAOXIANG = 1;
  public static int ITEM_BEIZI = 2;
  public static int ITEM_BOOK = 3;
  public static int ITEM_DENG = 4;
  public static int ITEM_HUANGGUAN = 5;
  public static int ITEM_JIEZHI = 6;
  public static int ITEM_TOUHUAN = 7;
  public static int ITEM_ZUANSHI = 8;

  /// <summary>
  /// Current selection on the items screen; a sale uses both this and colorStatus.
  /// </summary>
  public static int itemStatus = ITEM_BAOXIANG;
  public static int colorStatus = World.NONE_COLOR;

  /// <summary>
  /// Slot 0 is empty so that each ITEM_ id lines up with its name.
  /// </summary>
  public static string[] item_name = { "", "baoxiang", "beizi", "book", "deng", "huangguan", "jiezhi", "touhuan", "zuanshi" };

  GameObject item_gifts_background;
  GameObject item_prize_description;
  GameObject item_title;
  GameObject item_text;
  GameObject item_back;
  GameObject item_sell_button;
  GameObject item_sell_number;
  GameObject item_sell_image;
  
  Rect item_baoxiang_rect;
  Rect item_beizi_rect;
  Rect item_book_rect;
  Rect item_deng_rect;
  Rect item_huangguan_rect;
  Rect item_jiezhi_rect;
  Rect item_touhuan_rect;
  Rect item_zuanshi_rect;
  Rect item_back_rect;
  Rect item_sell_rect;

  GameObject color_hong;
  GameObject color_huang;
  GameObject color_lan;
  GameObject color_lv;

  Rect color_hong_rect;
  Rect color_huang_rect;
  Rect color_lan_rect;
  Rect color_lv_rect;

  GameObject number_hong;
  GameObject number_huang;
  GameObject number_lan;
  GameObject number_lv;

  /// <summary>
  /// Screen size from Screen.currentResolution, set in Start before init uses it to build
  /// rectangles.
  /// </summary>
  private int mWidth;
	private int mHeight;

	/// <summary>
	/// Ratio of the screen to the 480x800 layout; for example, 720x1280 gives 1.5 and 1.6.
	/// </summary>
	private float mWidthScale;
	private float mHeightScale;
	/// <summary>
	/// Scales a value given in the 480-wide layout, so 100 becomes 150 on a 720-wide screen.
	/// </summary>
	private float getWidthValue(float width){
		return width * mWidthScale;
	}
	private float getHeightValue(float height){
		return height * mHeightScale;
	}
	
  private GameObject intro_continue;
  private GameObject intro_wenhao;
  Rect intro_continue_rect;
  Rect intro_wenhao_rect;

  Touch myTouch;
  /// <summary>
  /// Height of the resting coins, set to 0.082 in Start. An object counts as gone once its y drops
  /// below Y - 2, which is -1.918.
  /// </summary>
  private float Y;
  /// <summary>
  /// Objects that leave the table with z above dropline - 0.2 (14.34) are counted as falling off
  /// the scoring edge; any other exit counts as lost.
  /// </summary>
  private float dropline;
  private string debuginfo;

  /// <summary>
  /// Running total of objects destroyed by handlerfallingObjects.
  /// </summary>
  private int destoryNumber;
  private bool isCoinAttack;

  #region 控制生命周期
  /// <summary>
  /// GameObject.Find returns only active objects, so each lookup happens before that object is
  /// deactivated. The timeScale of 0 keeps physics frozen until the welcome screen is dismissed.
  /// </summary>
  void Awake()
  {
    Debug.Log("on onAwake");
    Time.timeScale = 0;
    level = new Level();
    EarnCoinSound = GameObject.Find("EarnCoinSound");			
    DropCoinSound = GameObject.Find("DropCoinSound");
    CoinWallShowSound = GameObject.Find("CoinWallShowSound");
    threeCoinsTexture = GameObject.Find("threecoinsTexture");
    wall1 = GameObject.Find("Wall1");
    wall2 = GameObject.Find("Wall2");
    DropCoinTexture = GameObject.Find("DropCoinTexture");
    LevelUpTexture = GameObject.Find("LevelUpTexture");
    LevelUpSound = GameObject.Find("LevelUpSound");
    DropCoinFailedSound = GameObject.Find("DropCoinFailedSound");
    PrizeBravoSound = GameObject.Find("PrizeBravoSound");
    PrizeShowSound = GameObject.Find("PrizeShowSound");
    SpecialCoinShowSound = GameObject.Find("SpecialCoinShowSound");
    CoinShowerTexture = GameObject.Find("CoinShowerTexture");
    CoinWallerTexture = GameObject.Find("CoinWallTexture");
    GiantCoinTexture = GameObject.Find("GiantCoinTexture");
    GuitercoinTexture = GameObject.Find("GuitercoinTexture");

    item_color = GameObject.Find("item_color");
    item_color.active = false;
    item_list = GameObject.Find("item_list");
    item_list.active = false;
    item_number = GameObject.Find("item_number");
    item_number.active = false;

    item_baoxiang = GameObject.Find("item_baoxiang");
    item_beizi = GameObject.Find("item_beizi");
    item_book = GameObject.Find("item_book");
    item_deng = GameObject.Find("item_deng");
    item_huangguan = GameObject.Find("item_huangguan");
    item_jiezhi = GameObject.Find("item_jiezhi");
    item_touhuan = GameObject.Find("item_touhuan");
    item_zuanshi = GameObject.Find("item_zuanshi");

    item_baoxiang_gold = GameObject.Find("item_baoxiang_gold");
    item_beizi_gold = GameObject.Find("item_beizi_gold");
    item_book_gold = GameObject.Find("item_book_gold");
    item_deng_gold = GameObject.Find("item_deng_gold");
    item_huangguan_gold = GameObject.Find("item_huangguan_gold");
    item_jiezhi_gold = GameObject.Find("item_jiezhi_gold");
    item_touhuan_gold = GameObject.Find("item_touhuan_gold");
    item_zuanshi_gold = GameObject.Find("item_zuanshi_gold");

    item_sell_button = GameObject.Find("item_sell_button");
    item_sell_number = GameObject.Find("item_sell_number");
    item_sell_image = GameObject.Find("item_sell_image");

    item_prize_description = GameObject.Find("item_prize_description");
    item_prize_description.active = false;
    item_title = GameObject.Find("item_title");
    item_title.active = false;
    item_text = GameObject.Find("item_text");
    item_text.active = false;
    item_gifts_background = GameObject.Find("item_gifts_background");
    item_gifts_background.active = false;
    item_back = GameObject.Find("item_back");
    item_back.active = false;

    intro_continue = GameObject.Find("intro_continue");
    intro_wenhao = GameObject.Find("intro_wenhao");

    color_hong = GameObject.Find("color_hong");
    color_huang = GameObject.Find("color_huang");
    color_lan = GameObject.Find("color_lan");
    color_lv = GameObject.Find("color_lv");

    number_hong = GameObject.Find("number_hong");
    number_hong.active = false;
    number_huang = GameObject.Find("number_huang");
    number_huang.active = false;
    number_lan = GameObject.Find("number_lan");
    number_lan.active = false;
    number_lv = GameObject.Find("number_lv");
    number_lv.active = false;

    gui_welcome_titleView = GameObject.Find("GUI_Welcome_title");
    gui_welcome_titleView.active = false;

    
    // Prizes and special coins are registered before World loads its prize data, and readPrizes
    // runs before updatePrizes.
    mPrizeManager = new PrizeManager();
    
    mPrizeManager.AddPrize("Baoxiang");
    mPrizeManager.AddPrize("Beizi");
    mPrizeManager.AddPrize("Book");
    mPrizeManager.AddPrize("Deng");
    mPrizeManager.AddPrize("Huangguan");
    mPrizeManager.AddPrize("Jiezhi");
    mPrizeManager.AddPrize("Touhuan");
    mPrizeManager.AddPrize("Zuanshi");

    mPrizeManager.AddSpeicalCoin("SilverCoin");
    mPrizeManager.AddSpeicalCoin("BigCoin");
    mPrizeManager.AddSpeicalCoin("BlueCoin");
    mPrizeManager.AddSpeicalCoin("RedCoin15");
    mPrizeManager.AddSpeicalCoin("RedCoin30");
    mPrizeManager.AddSpeicalCoin("RedCoin50");
    mPrizeManager.AddSpeicalCoin("DarkBlueCoin");
    mPrizeManager.AddSpeicalCoin("GoldGoldCoin");

    World.readPrizes();
    World.updatePrizes();
  }
  
  void Start()
  {
  	Debug.Log("on onStart");
  	// Allocates rows 0 to 7 to their sizes in DefaultCoinLineNumber; the positions are filled
  	// further down.
  	for(int i = 0 ; i < 8 ; ++ i){
  		DefaultCoinsPositon[i] = new Vector3[DefaultCoinLineNumber[i]];
  	}
  	
  	mWidth = Screen.currentResolution.width;
		mHeight = Screen.currentResolution.height;
		
		mWidthScale = mWidth / 480.0f;
		mHeightScale = mHeight / 800.0f;
		
    // init needs mWidth and mHeight, so it has to run after the two lines above. The objects are
    // hidden only after init has read their positions and insets.
    init();
    color_hong.active = false;
    color_huang.active = false;
    color_lan.active = false;
    color_lv.active = false;
    item_baoxiang.active = false;
    item_beizi.active = false;
    item_book.active = false;
    item_deng.active = false;
    item_huangguan.active = false;
    item_jiezhi.active = false;
    item_touhuan.active = false;
    item_zuanshi.active = false;
    item_baoxiang_gold.active = false;
    item_beizi_gold.active = false;
    item_book_gold.active = false;
    item_deng_gold.active = false;
    item_huangguan_gold.active = false;
    item_jiezhi_gold.active = false;
    item_touhuan_gold.active = false;
    item_zuanshi_gold.active = false;
    item_sell_button.active = false;
    item_sell_number.active = false;
    item_sell_image.active = false;

    Y = 0.082f;
    float Z = 2.69714f;

    DefaultCoinsPositon[0][0] = new Vector3(-2.092846f, Y, Z);
    DefaultCoinsPositon[0][1] = new Vector3(-3.998452f, Y, Z);
    DefaultCoinsPositon[0][2] = new Vector3(-5.936258f, Y, Z);
    DefaultCoinsPositon[0][3] = new Vector3(-7.753052f, Y, Z);

    Z = 4.558272f;
    DefaultCoinsPositon[1][0] = new Vector3(-1.093089f, Y, Z);
    DefaultCoinsPositon[1][1] = new Vector3(-2.876137f, Y, Z);
    DefaultCoinsPositon[1][2] = new Vector3(-4.716255f, Y, Z);
    DefaultCoinsPositon[1][3] = new Vector3(-6.556373f, Y, Z);
    DefaultCoinsPositon[1][4] = new Vector3(-8.430137f, Y, Z);

    Z = 6.251262f;
    DefaultCoinsPositon[2][0] = new Vector3(-1.093089f, Y, Z);
    DefaultCoinsPositon[2][1] = new Vector3(-2.876137f, Y, Z);
    DefaultCoinsPositon[2][2] = new Vector3(-4.716255f, Y, Z);
    DefaultCoinsPositon[2][3] = new Vector3(-6.556373f, Y, Z);
    DefaultCoinsPositon[2][4] = new Vector3(-8.430137f, Y, Z);

    // Slots 0 and 1 are placeholders. The loop below reads only indices 3 to 6 (7.99 to 13.34),
    // giving the four six-coin rows.
    float[] zlist = new float[] { 0, 0, 6.251262f, 7.992727f, 9.81928f, 11.55435f, 13.33674f, 15.144f };
    for (int i = 3; i <= 6; ++i)
    {
      DefaultCoinsPositon[i][0] = new Vector3(-0.3296402f, Y, zlist[i]);
      DefaultCoinsPositon[i][1] = new Vector3(-2.094013f, Y, zlist[i]);
      DefaultCoinsPositon[i][2] = new Vector3(-3.887582f, Y, zlist[i]);
      DefaultCoinsPositon[i][3] = new Vector3(-5.711114f, Y, zlist[i]);
      DefaultCoinsPositon[i][4] = new Vector3(-7.546186f, Y, zlist[i]);
      DefaultCoinsPositon[i][5] = new Vector3(-9.353592f, Y, zlist[i]);
    }

    // Places one GoldCoin at each filled grid position, rows 0 to 6, for 38 coins in all.
    for (int i = 0; i < 7; ++i)
    {
      for (int j = 0; j < DefaultCoinLineNumber[i]; ++j)
      {
        GoldCoin g = new GoldCoin(DefaultCoinsPositon[i][j]);
        objectlist.Add(g);
      }
    }

    zuozi = GameObject.Find("zuozi");
    BoxCollider bc = zuozi.GetComponent("Collider") as BoxCollider;
    // Depth of the scoring edge; see the field comment.
    dropline = 14.54f;
    coinDropTime.Clear();

    init_world();

    gui_welcomeView = GameObject.Find("GUI_Welcome");
    gui_backgroundView = GameObject.Find("GUI_Background");
    gui_introductionView = GameObject.Find("GUI_Introduction");
    gui_introductionView.active = false;
    gui_introduction_titleView = GameObject.Find("GUI_Introduction_Title");
    gui_introduction_titleView.active = false;

    // The welcome screen starts as the active screen. OnGUI shows it on its first call, because
    // mApplicationPause starts true.
    showWelcomeStatus = true;
    showItemStatus = false;
    showIntroductionStatus = false;

    // Saved prizes are appended after the fresh coin grid; saved coins are not kept, because
    // saveObjects skips them.
    restoreObjects();
  }

  /// <summary>
  /// Gives the player the full allowance of 4 drops. The coin timer starts now, so the first coin
  /// is earned only after a full IncrementCoinDuration.
  /// </summary>
  void init_world()
  {
    // Environment.TickCount counts milliseconds. The differences taken in Update stay correct
    // across its wrap, because int subtraction in C# is unchecked by default.
    int curTime = Environment.TickCount ;
		
    World.EnableFallDown = 4;
    World.EnableFallDownStartTime = curTime;
		
		//第一次，不收金币
    World.IncrementCoinStartTime = curTime;
  }

  void OnDisable()
  {
  }

  void OnEnable()
  { }
  #endregion

  /// <summary>
  /// X range in world units for dropped coins. Right is below Left, so the left edge of the tap
  /// area maps to -0.956 and the right edge to -8.94.
  /// </summary>
  private static float Left = -0.9558396f;
  private static float Right = -8.94f;
  public static bool mIsStart = false;
  
  /// <summary>
  /// Converts each GUITexture's viewport position into a pixel rectangle with its origin at the top
  /// left. For example, a position of (0.5, 0.1) on 480x800 with an inset height of 60 gives x =
  /// 240 and y = 0.9*800 - 60 = 660.
  /// </summary>
  private void init()
  {
    gui_prizes = GameObject.Find("GUI_prizes");
    float x = gui_prizes.transform.position.x * mWidth;
    float y = (1.0f - gui_prizes.transform.position.y) * mHeight - gui_prizes.guiTexture.pixelInset.height;
    float width = gui_prizes.guiTexture.pixelInset.width;
    float height = gui_prizes.guiTexture.pixelInset.height;
    gui_prizes_rect = new Rect(x, y, width, height);

    gui_tap = GameObject.Find("GUI_tap");
    float x1 = gui_tap.transform.position.x * mWidth;
    float y1 = (1.0f - gui_tap.transform.position.y) * mHeight - gui_tap.guiTexture.pixelInset.height;
    float width1 = gui_tap.guiTexture.pixelInset.width;
    float height1 = gui_tap.guiTexture.pixelInset.height;
    gui_tap_rect = new Rect(x1, y1, width1, height1);

    item_baoxiang_rect = inflateRect(item_baoxiang);
    item_beizi_rect = inflateRect(item_beizi);
    item_book_rect = inflateRect(item_book);
    item_deng_rect = inflateRect(item_deng);
    item_huangguan_rect = inflateRect(item_huangguan);
    item_jiezhi_rect = inflateRect(item_jiezhi);
    item_touhuan_rect = inflateRect(item_touhuan);
    item_zuanshi_rect = inflateRect(item_zuanshi);

    item_back_rect = inflateRect(item_back);
    item_sell_rect = inflateRect(item_sell_button);

    color_hong_rect = inflateRect(color_hong);
    color_huang_rect = inflateRect(color_huang);
    color_lan_rect = inflateRect(color_lan);
    color_lv_rect = inflateRect(color_lv);

    intro_continue_rect = inflateRect(intro_continue);
    intro_wenhao_rect = inflateRect(intro_wenhao);
  }

  /// <summary>
  /// Applies the same conversion as init to any GUITexture object.
  /// </summary>
  private Rect inflateRect(GameObject gui_ob)
  {
    float x = gui_ob.transform.position.x * mWidth;
    float y = (1.0f - gui_ob.transform.position.y) * mHeight - gui_ob.guiTexture.pixelInset.height;
    float width = gui_ob.guiTexture.pixelInset.width;
    float height = gui_ob.guiTexture.pixelInset.height;
    return new Rect(x, y, width, height);
  }

  /// <summary>
  /// Persists only non-GoldCoin objects, because the coin grid is rebuilt from scratch in Start.
  /// The count is stored under "prize_number", and each object is saved through mPrizeManager by
  /// its index, from 0 to count-1.
  /// </summary>
  private void saveObjects()
  {
    ArrayList tempList = new ArrayList();
    foreach(PObject o in objectlist)
    {
    	if(o is GoldCoin) continue;
    	tempList.Add(o);
    }
    PlayerPrefs.SetInt("prize_number", tempList.Count);
    for (int i = 0; i < tempList.Count; ++i)
    {
      mPrizeManager.save(i, (PObject)tempList[i]);
    }

    Debug.Log(" save preisz size: " + tempList.Count);
  }

  /// <summary>
  /// Mirrors saveObjects. When no count has been stored, the default of 0 restores nothing;
  /// otherwise indices 0 to count-1 are rebuilt and appended to objectlist.
  /// </summary>
  private void restoreObjects()
  {
    int count = PlayerPrefs.GetInt("prize_number", 0);
    Debug.Log(" restroe preisz size: " + count);
    for (int i = 0; i < count; ++i)
    {
      PObject o = mPrizeManager.restore(i);
      objectlist.Add(o);
    }
  }
	
	private bool isLoading = true; 
  /// <summary>
  /// Called once per frame. Checks the timers, then input, then the sweep of fallen objects.
  /// </summary>
  void Update()
  {
  	// Calls the current Android activity's hideLoading method through JNI for as long as isLoading
  	// is true.
  	if(isLoading){
  		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
      jo.Call("hideLoading");
  	}
  	
    //硬币下落间隔
  	int curTime = Environment.TickCount;
	  // Adds back one drop each time EnableFallDownDuration milliseconds pass, up to a cap of 4.
	  if (curTime - World.EnableFallDownStartTime > World.EnableFallDownDuration)
    {
      World.EnableFallDownStartTime = curTime;
      if (World.EnableFallDown < 4)
      {
        World.EnableFallDown++;
      }
    }
    
    // Awards one coin per IncrementCoinDuration, but only while the count is below the limit, so
    // coins from other sources can push it past the limit without going back down.
    if (curTime - World.IncrementCoinStartTime > World.IncrementCoinDuration)
    {
      World.IncrementCoinStartTime = curTime;
      Debug.Log("coin number: " + World.getCoinNumber() + " coin number limit: " + World.getCoinNumberLimit());
      if (World.getCoinNumber() < World.getCoinNumberLimit())
      {
        World.addCoinNumber(1);
        if (!EarnCoinSound.audio.isPlaying)
        {
          EarnCoinSound.audio.Play();
        }
      }
    }
    
	  //钱币墙时间
  	if(World.WallShow && curTime - World.WallCountnueStartTime > World.WallContinueTime)
  	{
  		// Closes the coin wall once WallContinueTime has passed since showWall started it.
  		hideWall();
  		World.WallCountnueStartTime = 0;
  	}
  	
  	//按back键
    if (Input.GetKeyUp(KeyCode.Escape))
    {
    }
    else if (Input.touchCount > 0)
    {
      // Only the first touch is used, and it acts only on TouchPhase.Ended, so each tap fires
      // once, on release.
      myTouch = Input.GetTouch(0);

      if (myTouch.phase == TouchPhase.Ended)
      {
        handlerTouch(myTouch.position);
      }
    }
    // Runs every frame on every screen. While timeScale is 0, physics does not move anything, so
    // nothing new crosses the thresholds.
    handlerfallingObjects();
  }
  
  void FixedUpdate()
	{   }

  /// <summary>
  /// True only when no overlay screen is showing.
  /// </summary>
  private bool isGameStatus(){
    return !(showItemStatus || showWelcomeStatus || showIntroductionStatus);
  }

  /// <summary>
  /// Sends a released touch to the active screen. Within a screen the rectangles are tested in
  /// order and the first match wins.
  /// </summary>
  private void handlerTouch(Vector2 position)
  {
    if (isGameStatus())
    {
      // Opens the items screen. OnGUI then holds timeScale at 0 for as long as showItemStatus is
      // set.
      if (isGameStatus() && conatin(gui_prizes_rect, position))
      {
        showItemStatus = true;
        gui_backgroundView.active = true;
        showItems();
      }
      else if (conatin(gui_tap_rect, position))
      {
        // The tap hint is hidden on the first tap, and that tap still drops a coin.
        if (gui_tap.guiTexture.enabled)
        {
          gui_tap.guiTexture.enabled = false;
        }
        dropCoin(position);
      }
    }
    else if (showItemStatus)
    {
      // Choosing an item shows its description and hides the sell controls, so a color must be
      // chosen again before selling.
      if (conatin(item_baoxiang_rect, position))
      {
        itemStatus = ITEM_BAOXIANG;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(item_beizi_rect, position))
      {
        itemStatus = ITEM_BEIZI;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(item_book_rect, position))
      {
        itemStatus = ITEM_BOOK;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(item_deng_rect, position))
      {
        itemStatus = ITEM_DENG;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(item_huangguan_rect, position))
      {
        itemStatus = ITEM_HUANGGUAN;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(item_jiezhi_rect, position))
      {
        itemStatus = ITEM_JIEZHI;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(item_touhuan_rect, position))
      {
        itemStatus = ITEM_TOUHUAN;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(item_zuanshi_rect, position))
      {
        itemStatus = ITEM_ZUANSHI;
        item_sell_button.active = false;
        item_sell_number.active = false;
        item_sell_image.active = false;
        item_prize_description.active = true;
      }
      else if (conatin(color_hong_rect, position))
      {
        // Choosing a color shows the sell controls, which is the only way to make the sell branch
        // below reachable.
        colorStatus = World.RED;
        item_sell_button.active = true;
        item_sell_number.active = true;
        item_sell_image.active = true;
        item_prize_description.active = false;
      }
      else if (conatin(color_huang_rect, position))
      {
        colorStatus = World.YELLOW;
        item_sell_button.active = true;
        item_sell_number.active = true;
        item_sell_image.active = true;
        item_prize_description.active = false;
      }
      else if (conatin(color_lan_rect, position))
      {
        colorStatus = World.BLUE;
        item_sell_button.active = true;
        item_sell_number.active = true;
        item_sell_image.active = true;
        item_prize_description.active = false;
      }
      else if (conatin(color_lv_rect, position))
      {
        colorStatus = World.GREEN;
        item_sell_button.active = true;
        item_sell_number.active = true;
        item_sell_image.active = true;
        item_prize_description.active = false;
      }
      else if (conatin(item_back_rect, position))
      {
        // The timeScale is reset here directly, because OnGUI stops forcing it to 0 only once
        // showItemStatus is false.
        gui_backgroundView.active = false;
        showItemStatus = false;
        Time.timeScale = 1;
        hideItems();
      }
      else if (item_sell_button.active && conatin(item_sell_rect, position))
      {
        // Sells one of the selected item in the selected color if World holds any. The payout in
        // coins is 8, 7, 5, 4, 5, 6, 3 and 3 for ids 1 to 8. A count of 0 does nothing.
        int number = World.getPrizes(itemStatus, colorStatus);
        if (number > 0)
        {
          World.minusPrize(itemStatus, colorStatus);
          if (ITEM_BAOXIANG == itemStatus)
          {
            World.addCoinNumber(8);
          }
          else if (ITEM_BEIZI == itemStatus)
          {
            World.addCoinNumber(7);
          }
          else if (ITEM_BOOK == itemStatus)
          {
            World.addCoinNumber(5);
          }
          else if (ITEM_DENG == itemStatus)
          {
            World.addCoinNumber(4);
          }
          else if (ITEM_HUANGGUAN == itemStatus)
          {
            World.addCoinNumber(5);
          }
          else if (ITEM_JIEZHI == itemStatus)
          {
            World.addCoinNumber(6);
          }
          else if (ITEM_TOUHUAN == itemStatus)
          {
            World.addCoinNumber(3);
          }
          else if (ITEM_ZUANSHI == itemStatus)
          {
            World.addCoinNumber(3);
          }
        }
      }
    }
    else if (showWelcomeStatus)
    {
      // Leaving the welcome screen credits the offline coins that OnGUI computed, then clears them
      // so they are paid only once.
      if (conatin(intro_continue_rect, position))
      {
        hideWelcome();
        if (mEarned != 0)
        {
          World.addCoinNumber(mEarned);
          mEarned = 0;
        }
      }
      else if (conatin(intro_wenhao_rect, position))
      {
        // showIntroduction hides the welcome screen first, and any tap on the introduction returns
        // to it.
        showIntroduction();
      }
    }
    else if (showIntroductionStatus)
    {
      // Any tap on the introduction goes back to the welcome screen.
      hideIntroduction();
    }
  }

  /// <summary>
  /// Touch y is measured from the bottom and rectangle y from the top, so y is flipped with
  /// mHeight. For example, a touch at y = 100 on an 800-high screen is tested as 700. Edges count
  /// as inside.
  /// </summary>
  private bool conatin(Rect r, Vector2 postion)
  {
    if (postion.x >= r.x && postion.x <= (r.x + r.width) &&
       (mHeight - postion.y) >= r.y && (mHeight - postion.y) <= (r.y + r.height))
    {
      return true;
    }
    return false;
  }

  /// <summary>
  /// Needs at least one drop left and one coin. The touch x is mapped from the tap rectangle to
  /// world X: percent 0 gives Left (-0.956), 1 gives Right (-8.94) and 0.5 gives about -4.948.
  /// Since the caller has already hit-tested the rectangle, X stays in that range.
  /// </summary>
  private void dropCoin(Vector2 position)
  {
    if (World.EnableFallDown > 0 && World.getCoinNumber() > 0)
    {
      World.EnableFallDown--; //只能掉一次金币
      World.addCoinNumber(-1);
      int start = Environment.TickCount;
      float percent = (position.x - gui_tap_rect.x) / gui_tap_rect.width;
      float X = percent * (Right - Left) + Left;
      Vector3 c = new Vector3(X, 2.00747f, -0.1981725f);
      GoldCoin gObject = new GoldCoin(c);
      objectlist.Add(gObject);
      fallObjectList.Add(gObject);
      Debug.Log("new a gold coin: " + (Environment.TickCount - start));
      // Restarts the refill timer, so the next drop comes back a full EnableFallDownDuration after
      // this one.
      World.EnableFallDownStartTime = Environment.TickCount; //只能掉一次金币
    }
  }

  private int getDropCoinPosition()
  {
    return 0;
  }

  /// <summary>
  /// Splits objectlist into objects still on the table and objects that have left it. Gone objects
  /// are counted by type and destroyed, and rewards are handed out only after the list is rebuilt.
  /// </summary>
  private void handlerfallingObjects()
  {
    int GoldCoinNumber = 0;
    int DarkBuleCoinNumber = 0;
    int GoldGoldCoinNumber = 0;
    int SpecialCoinNumber = 0;
    int PrizesNumber = 0;
    isCoinAttack = false;
    templist.Clear();
    foreach (PObject o in objectlist)
    {
      // Null entries and entries without a monster are logged and skipped. They are not added to
      // templist, so they also drop out of objectlist.
      if (o == null)
      {
        Debug.LogError(" o is null ");
        continue;
      }
      if (o.monster == null)
      {
        Debug.LogError(" o " + o.name + " 's monster is null ");
        continue;
      }
      Vector3 pos = o.monster.transform.position;
      if (pos.y < Y - 2.0f)
      {
        if (o.monster.transform.position.z > dropline - 0.2)
        {
          Debug.Log("on fall");
          // Passes the controller so the object's fall handling can call back into it.
          o.OnFallDown(this);
          if (o is GoldCoin)
          { 
            if(!DropCoinSound.audio.isPlaying){
            	DropCoinSound.audio.Play();
            }
          }
          else
          {
            if(!PrizeBravoSound.audio.isPlaying){
            	PrizeBravoSound.audio.Play();
            }
          }
          if (o is GoldCoin)
          {
            GoldCoinNumber++;
          }
          if (o is DarkBuleCoin) DarkBuleCoinNumber++;
          if (o is GoldGoldCoin) GoldGoldCoinNumber++;
        }
        else
        {
          if (o is SpecialCoin)
          {
            // A lost special coin plays the GuitercoinTexture animation and the failure sound, and
            // gets a later chance to respawn.
            GuitercoinTexture.animation.Play();
            SpecialCoinNumber++;
            if(!DropCoinFailedSound.audio.isPlaying){
            	DropCoinFailedSound.audio.Play();
            }
          }
          if (o is Prizes)
          {
            // A lost prize plays the failure sound and gets a later chance to respawn.
            PrizesNumber++;
            if(!DropCoinFailedSound.audio.isPlaying){
            	DropCoinFailedSound.audio.Play();
            }
          }
        }
        // Each gone object's monster is destroyed, whether it scored or was lost.
        Destroy(o.monster);
        destoryNumber++;
      }
      else
      {
        templist.Add(o);
      }
    }
    // Refilled in place rather than replaced, because objectlist is a shared static reference.
    objectlist.Clear();
    foreach (PObject o in templist)
    {
      objectlist.Add(o);
    }
    // The rewards run only after objectlist has been rebuilt, because the spawn calls below add
    // new objects to it. A result of STAGE_TWO plays the prize sound, and any other non-negative
    // result plays the special coin sound.
    for (int i = 0; i < GoldCoinNumber; ++i)
    {
      Debug.Log("One Coin Fall");
      int result = mPrizeManager.increnment(objectlist);
      if (result == PrizeManager.STAGE_TWO)
      {
      	if(!PrizeShowSound.audio.isPlaying){
      		PrizeShowSound.audio.Play(); 
      	}
      }
      else if (result >= 0)
      {
      	if(!SpecialCoinShowSound.audio.isPlaying){
      		SpecialCoinShowSound.audio.Play();
      	}
      }
    }
    // Each DarkBuleCoin that scores starts one coin shower.
    for (int i = 0; i < DarkBuleCoinNumber; ++i)
    {
      coinShow();
    }

    for (int i = 0; i < GoldGoldCoinNumber; ++i)
    {
      goldgoldCoin();
    }

    // Random.RandomRange with int arguments excludes the upper bound, so each lost special coin
    // respawns with a chance of 1 in mSpecialCoinRecorvery; for example, 4 gives 25%.
    for (int i = 0; i < SpecialCoinNumber; ++i)
    {
      int bingo = UnityEngine.Random.RandomRange(0, World.mSpecialCoinRecorvery);
      if (bingo == 0)
      {
        mPrizeManager.incrementRandomCoin(objectlist);
      }
    }

    for (int i = 0; i < PrizesNumber; ++i)
    {
      // Uses the same 1-in-N roll as special coins, with mPrizesRecorvery as N.
      int bingo = UnityEngine.Random.RandomRange(0, World.mPrizesRecorvery);
      if (bingo == 0)
      {
        mPrizeManager.incrementRandomPrizes(objectlist);
      }
    }
  }
  /// <summary>
  /// Counts the newest coinDropTime entries, walking back while each gap is at most 800 ms. For
  /// example, [1000, 2500, 3000, 3700] gives 3, because the gaps are 700 and 500 and then 1500
  /// stops the count. An empty list gives 0.
  /// </summary>
  public int getCombineNumber()
  {
    int len = coinDropTime.Count;
    int num = 0;
    int lastcoins = 0;
    if (len >= 1)
    {
      num = 1;
      lastcoins = (int)coinDropTime[len - 1];
      len--;
    }
    while (len >= 1)
    {
      int next = (int)coinDropTime[len - 1];
      if ((lastcoins - next) > 800)
        break;
      lastcoins = next;
      len--;
      num++;
    }
    return num;
  }

  void OnApplicationPause()
  {
    Debug.Log("on Application Pause");
    // Both pause and quit use the same save path.
    pause();
  }

  void OnApplicationQuit()
  {
    Debug.Log("on Application Quit");
    pause();
  }

  private void pause()
  {
  	// mApplicationPause makes repeated pause and quit events save only once, until OnGUI clears
  	// it. It starts true, so a pause before the first OnGUI saves nothing.
  	if(!mApplicationPause){
      level.save();
      // Unclaimed offline coins are credited before setCoinNumber, so they are included in what
      // gets stored.
      if (mEarned != 0)
      {
        World.addCoinNumber(mEarned);
        mEarned = 0;
      }
      World.setCoinNumber();
      World.saveTimeTick();
      mApplicationPause = true;
      // Closes the items screen so that the game resumes without it.
      if (showItemStatus)
      {
        gui_backgroundView.active = false;
        showItemStatus = false;
        Time.timeScale = 1;
        hideItems();
      }
      saveObjects();
    }
  }

  public void OnBecameVisible()
  {
  	Debug.Log("on OnBecameVisible");
  }
  
  /// <summary>
  /// Offline coins waiting for the player to leave the welcome screen.
  /// </summary>
  public static int mEarned = 0;
  private Vector2 scrollPosition = Vector2.zero;

  /// <summary>
  /// Starts true, so the first OnGUI works out offline earnings and shows the welcome screen.
  /// </summary>
  bool mApplicationPause = true;
  void OnGUI()
  {
    if (mApplicationPause){
      String old = World.getTimeTick();
      DateTime now = DateTime.Now;
      mEarned = 0;
      // A null or empty stored tick leaves the earnings at 0.
      if (old != null && old.Length > 0)
      {
        Debug.Log("old: " + old);
        try
        {
          DateTime oldTime = DateTime.Parse(old);
          double diffTIme = (now - oldTime).TotalSeconds;
          // The cast binds before the division, so this is whole seconds divided by the offline
          // period. For example, 3,700 seconds away with a period of 300 gives 12 coins. A clock
          // set back gives a negative value, which earns nothing below.
          mEarned = (int)diffTIme / World.IncrementCoinOfflineDuration;
          Debug.Log("oldTime: " + oldTime.ToString());
          Debug.Log("old: " + old.ToString());
          Debug.Log("nowString: " + now.ToString());
          Debug.Log("diffTIme: " + diffTIme);
          Debug.Log("earned: " + mEarned);
          Debug.Log("coin: " + World.getCoinNumber());
          Debug.Log("coin limit: " + World.getCoinNumberLimit());
          Debug.Log("offline duration: " + World.IncrementCoinOfflineDuration);
          // Clamps the earnings to the limit. Already over the limit gives 0; for example, 40
          // coins with a limit of 50 and 12 earned gives 10.
          if (World.getCoinNumber() > World.getCoinNumberLimit() || mEarned < 0)
          {
            //本身已经不再收金币
            mEarned = 0;
          }
          else if (World.getCoinNumber() + mEarned > World.getCoinNumberLimit())
          {
            mEarned = World.getCoinNumberLimit() - World.getCoinNumber();
          }
        }
        catch (Exception e)
        {
          // Parse runs before mEarned is assigned, so a parse failure leaves the earnings at 0.
          Debug.Log("exception:" + e.Message);
        }
      }
      // Each resume, and the first frame, goes back to the welcome screen, which freezes time.
      showWelcome();
      mApplicationPause = false;
    }

    if (showItemStatus)
    {
      // Forces timeScale to 0 every frame while the items screen is open.
      Time.timeScale = 0;
    }
  }
  
  #region 4个钱币动画
  /// <summary>
  /// The four animation methods differ only in the count passed to showAnimation, from 1 to 4.
  /// </summary>
  public void showOneCoinAnimation()
  {
    DropCoinTexture.animation.Play();
    DropCoinTextureController dctc = DropCoinTexture.GetComponent<DropCoinTextureController>();
    dctc.showAnimation(1);
  }

  public void showTwoCoinAnimation()
  {
    DropCoinTexture.animation.Play();
    DropCoinTextureController dctc = DropCoinTexture.GetComponent<DropCoinTextureController>();
    dctc.showAnimation(2);
  }

  public void showThreeCoinAnimation()
  {
    DropCoinTexture.animation.Play();
    DropCoinTextureController dctc = DropCoinTexture.GetComponent<DropCoinTextureController>();
    dctc.showAnimation(3);
  }

  public void coinAttack()
  {
    DropCoinTexture.animation.Play();
    DropCoinTextureController dctc = DropCoinTexture.GetComponent<DropCoinTextureController>();
    dctc.showAnimation(4);
  }
  #endregion

  #region wall coin show.

  public void showWall()
  {
    Debug.Log("showWall");
    // Movement and the timer start only if the wall is not already shown. The banner animation and
    // sound still run on every call.
    if (!World.WallShow)
    {
    	World.WallCountnueStartTime = Environment.TickCount;
      World.WallShow = true;
      WallController wc = wall1.GetComponent<WallController>();
      wc.mDirection = 1;
      wc.enabled = true;
      WallController2 wc2 = wall2.GetComponent<WallController2>();
      wc2.mDirection = 1;
      wc2.enabled = true;
    }
    CoinWallerTexture.animation.Play();
    if(!CoinWallShowSound.audio.isPlaying){
    	CoinWallShowSound.audio.Play();
    }
  }

  public void hideWall()
  {
    // Looks the walls up again and reverses both controllers with mDirection -1.
    wall1 = GameObject.Find("Wall1");
    wall2 = GameObject.Find("Wall2");
    WallController wc = wall1.GetComponent<WallController>();
    wc.mDirection = -1;
    wc.enabled = true;
    WallController2 wc2 = wall2.GetComponent<WallController2>();
    wc2.mDirection = -1;
    wc2.enabled = true;
    if(!CoinWallShowSound.audio.isPlaying){
    	CoinWallShowSound.audio.Play();
    }
  }
  #endregion

  #region coin shower.
  /// <summary>
  /// Spawns World.mCoinShower coins at random points in a fixed x/z rectangle, at height 20, so
  /// that they fall onto the table.
  /// </summary>
  public void coinShow()
  {
    float startX = -9.195911f;
    float startZ = -4.569115f;
    float endX = -0.4985745f;
    float endZ = 1.042072f;
    for (int i = 0; i < World.mCoinShower; ++i)
    {
      float x = UnityEngine.Random.Range(startX, endX);
      float z = UnityEngine.Random.Range(startZ, endZ);

      GoldCoin g = new GoldCoin(new Vector3(x, 20, z));
      objectlist.Add(g);
    }
    CoinShowerTexture.animation.Play();
  }

  public void goldgoldCoin()
  {
    // The result depends on mBookCollectionNumber: 0 gives nothing, 1 to 3 gives one random
    // special coin, and 4 or more also adds a random prize.
    if (World.mBookCollectionNumber >= 1 && World.mBookCollectionNumber <= 3)
    {
      mPrizeManager.incrementRandomCoin(objectlist);
    }
    if (World.mBookCollectionNumber >= 4)
    {
      mPrizeManager.incrementRandomCoin(objectlist);
      mPrizeManager.incrementRandomPrizes(objectlist);
    }
  }
  
  public void levelup()
  {
    Debug.Log("Level up");
    // Pays mLevelUpGoldCoinIncrement coins, then plays the level-up animation and sound.
    World.addCoinNumber(World.mLevelUpGoldCoinIncrement);
    LevelUpTexture.animation.Play();
    if(!LevelUpSound.audio.isPlaying){
    	LevelUpSound.audio.Play();
    }
  }

  public void BigCoinShow()
  {
    Debug.Log("BigCoinShow...................");
    GiantCoinTexture.animation.Play();
  }

  #endregion

  #region 显示/隐藏收藏物品界面
  /// <summary>
  /// Shows the whole items screen but leaves the sell controls hidden until a color is chosen.
  /// </summary>
  public void showItems()
  {
    item_color.active = true;
    item_list.active = true;
    item_number.active = true;

    item_baoxiang.active = true;
    item_beizi.active = true;
    item_book.active = true;
    item_deng.active = true;
    item_huangguan.active = true;
    item_jiezhi.active = true;
    item_touhuan.active = true;
    item_zuanshi.active = true;

    item_baoxiang_gold.active = true;
    item_beizi_gold.active = true;
    item_book_gold.active = true;
    item_deng_gold.active = true;
    item_huangguan_gold.active = true;
    item_jiezhi_gold.active = true;
    item_touhuan_gold.active = true;
    item_zuanshi_gold.active = true;

    color_hong.active = true;
    color_huang.active = true;
    color_lan.active = true;
    color_lv.active = true;

    number_hong.active = true;
    number_huang.active = true;
    number_lan.active = true;
    number_lv.active = true;

    item_prize_description.active = true;
    item_title.active = true;
    item_text.active = true;
    item_gifts_background.active = true;
    item_back.active = true;
  }
  
  public void hideItems()
  {
    item_color.active = false;
    item_list.active = false;
    item_number.active = false;

    item_baoxiang.active = false;
    item_beizi.active = false;
    item_book.active = false;
    item_deng.active = false;
    item_huangguan.active = false;
    item_jiezhi.active = false;
    item_touhuan.active = false;
    item_zuanshi.active = false;

    item_baoxiang_gold.active = false;
    item_beizi_gold.active = false;
    item_book_gold.active = false;
    item_deng_gold.active = false;
    item_huangguan_gold.active = false;
    item_jiezhi_gold.active = false;
    item_touhuan_gold.active = false;
    item_zuanshi_gold.active = false;

    color_hong.active = false;
    color_huang.active = false;
    color_lan.active = false;
    color_lv.active = false;

    number_hong.active = false;
    number_huang.active = false;
    number_lan.active = false;
    number_lv.active = false;

    item_prize_description.active = false;
    item_title.active = false;
    item_text.active = false;
    item_gifts_background.active = false;
    item_back.active = false;
    // Hiding also resets the sell controls, so the next opening starts without them.
    item_sell_button.active = false;
    item_sell_number.active = false;
    item_sell_image.active = false;
  }
  #endregion

  #region 显示/隐藏欢迎界面以及介绍界面

  public void showWelcome()
  {
    intro_continue.active = true;
    intro_wenhao.active = true;

    gui_welcomeView.active = true;
    gui_welcome_titleView.active = true;
    gui_backgroundView.active = true;
    // Freezes play while the welcome screen is up.
    Time.timeScale = 0;
    showWelcomeStatus = true;
  }

  public void hideWelcome()
  {
    intro_continue.active = false;
    intro_wenhao.active = false;

    gui_welcomeView.active = false;
    gui_welcome_titleView.active = false;
    gui_backgroundView.active = false;
    Time.timeScale = 1;
    showWelcomeStatus = false;
    // mIsStart is set once the welcome screen is first dismissed, and it is not cleared anywhere
    // in this class.
    mIsStart = true;
  }
  
  public void showIntroduction()
  {
    // hideWelcome clears the background and unfreezes time, so both are set again below.
    hideWelcome();
    gui_backgroundView.active = true;
    gui_introductionView.active = true;
    gui_introduction_titleView.active = true;
    showIntroductionStatus = true;
    Time.timeScale = 0;
  }

  public void hideIntroduction()
  {
    gui_introductionView.active = false;
    gui_introduction_titleView.active = false;
    showIntroductionStatus = false;
    Time.timeScale = 1;
    // showWelcome sets the welcome flag and freezes time again.
    showWelcome();
  }

  #endregion
}
