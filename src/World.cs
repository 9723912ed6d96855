/*
 * Keeps the player's level and XP and manages what spawns on the pusher board. Level loads both
 * values from PlayerPrefs when constructed, carries XP over level thresholds in addXP, and writes
 * them back. PrizeManager counts inserted coins through increnment; on every
 * World.mPrizeCoinNumber-th coin it cycles through stages that spawn a silver coin, then a random
 * registered special coin, then a random registered prize into the caller's object list. Spawn
 * points are drawn inside a rectangular outline by rejection sampling, and save and restore move
 * one object's state to and from PlayerPrefs by index.
 */
using UnityEngine;
using System.Collections;



public class Level
{
    /// <summary>
    /// These are the PlayerPrefs keys that the constructor, getLevel, addXP and save share.
    /// </summary>
    private string levelString = "level_key";
    private string xpString = "xp_key";
    /// <summary>
    /// The value -1 marks a field as not loaded; the constructor replaces both values.
    /// </summary>
    private int level = -1, xp = -1;
    public Level()
    {
        // If nothing is stored, XP defaults to 0 and the level defaults to 1.
        xp = PlayerPrefs.GetInt(xpString, 0);
        level = PlayerPrefs.GetInt(levelString, 1);
    }

    public int getXP()
    {
        return xp;
    }

    public int getLevel()
    {
        // If level is not positive, it is reloaded from PlayerPrefs. If the stored value is also
        // not positive, 1 is written back, so callers always get a level of at least 1.
        if (level <= 0)
        {
            level = PlayerPrefs.GetInt(levelString, 1);
            if (level <= 0)
            {
                level = 1;
                PlayerPrefs.SetInt(levelString, level);
            }
        }
        return level;
    }

    /// <summary>
    /// Adds x to XP, then levels up while XP meets the threshold for the current level, carrying
    /// the remainder over. For example, at level 10 with 90 XP, addXP(130) makes 220; subtracting
    /// the 100 needed at level 10 leaves 120 and moves to level 11, then 120 is below 200 and the
    /// loop stops. Returns true if at least one level was gained. XP is written to PlayerPrefs only
    /// when a level is gained; otherwise save() persists it.
    /// </summary>
    public bool addXP(int x)
    {
        bool isUpdate = false;
        xp += x;
        while (xp >= getLevelXP(level))
        {
            xp -= getLevelXP(level);
            level++;
            isUpdate = true;
            PlayerPrefs.SetInt(levelString, level);
            PlayerPrefs.SetInt(xpString, xp);
        }
        return isUpdate;
    }

    public void save()
    {
        PlayerPrefs.SetInt(levelString, level);
        PlayerPrefs.SetInt(xpString, xp);
    }

    /// <summary>
    /// Returns the XP needed to leave a level. Because earlier ranges are tested first, the values
    /// are: 100 for levels 1 to 10, 200 for 11 to 50, 300 for 51 to 100, 400 for 101 to 200, 500
    /// for 201 to 300, 800 for 301 to 500, and 1000 for anything else, including levels below 1.
    /// </summary>
    public static int getLevelXP(int level)
    {
        if (level >= 1 && level <= 10)
        {
            return 100;
        }
        else if (level >= 11 && level <= 50)
        {
            return 200;
        }
        else if (level >= 51 && level <= 100)
        {
            return 300;
        }
        else if (level >= 100 && level <= 200)
        {
            return 400;
        }
        else if (level >= 200 && level <= 300)
        {
            return 500;
        }
        else if (level >= 300 && level <= 500)
        {
            return 800;
        }
        return 1000;
    }
}






public class PrizeManager
{
    private Random mRandom;
    /// <summary>
    /// These are the stage values that increnment cycles through and returns to show which spawn
    /// ran.
    /// </summary>
    public static int STAGE_ZERO = 0;
    public static int STAGE_ONE = 1;
    public static int STAGE_TWO = 2;

    /// <summary>
    /// Counts the coins since the last spawn. Each spawn in increnment resets it to 0.
    /// </summary>
    private int coinNumber = 0;
    /// <summary>
    /// Holds the names registered by AddSpeicalCoin and AddPrize. Picks from these lists are
    /// uniform, so a name added twice is twice as likely to be chosen.
    /// </summary>
    private ArrayList mSpecialCoins = new ArrayList();
    private ArrayList mPrizes = new ArrayList();

    private int stagenumber = STAGE_ZERO;

    /// <summary>
    /// These are the corners of the spawn rectangle in world x and z; the y field of Point holds z.
    /// </summary>
    private static float min_x = -2.092846f;
    private static float min_y = 2.69714f;
    private static float max_x = -9.353592f;
    private static float max_y = 13.33674f;
    public ArrayList outline = new ArrayList();
    /// <summary>
    /// This is the tolerance for Dsign: values within 0.00001 of zero count as zero, so a point
    /// that close to an edge line is treated as lying on it.
    /// </summary>
    private float EPS = 0.00001f;

    public PrizeManager()
    {
        coinNumber = 0;
        stagenumber = STAGE_ZERO;
        mPrizes.Clear();
        // The first corner is repeated to close the outline, so edge i runs from outline[i] to
        // outline[i+1] for i from 0 to 3 in PointInPolygon.
        outline.Add(new Point(min_x, min_y));
        outline.Add(new Point(min_x, max_y));
        outline.Add(new Point(max_x, max_y));
        outline.Add(new Point(max_x, min_y));
        outline.Add(new Point(min_x, min_y));
    }

    public void AddSpeicalCoin(string object_name)
    {
        mSpecialCoins.Add(object_name);
    }

    public void AddPrize(string object_name)
    {
        mPrizes.Add(object_name);
    }

    public void incrementSliverCoin(ArrayList objectlist)
    {
        handlerSliverCoin(objectlist);
    }

    /// <summary>
    /// Picks uniformly among the registered special coin names. The list must hold at least one
    /// name, because Random.Range(0, 0) returns 0 and index 0 is then out of range. A name that is
    /// not one of the eight strings spawns nothing.
    /// </summary>
    public void incrementRandomCoin(ArrayList objectlist)
    {
        int index = Random.Range(0, mSpecialCoins.Count);
        if (mSpecialCoins[index] == "SilverCoin")
        {
            handlerSliverCoin(objectlist);
        }
        else if (mSpecialCoins[index] == "BigCoin")
        {
            handlerBigCoin(objectlist);
        }
        else if (mSpecialCoins[index] == "BlueCoin")
        {
            handlerBlueCoin(objectlist);
        }
        else if (mSpecialCoins[index] == "RedCoin15")
        {
            handlerRed15Coin(objectlist);
        }
        else if (mSpecialCoins[index] == "RedCoin30")
        {
            handlerRed30Coin(objectlist);
        }
        else if (mSpecialCoins[index] == "RedCoin50")
        {
            handlerRed50Coin(objectlist);
        }
        else if (mSpecialCoins[index] == "DarkBlueCoin")
        {
            handlerDarkBlueCoin(objectlist);
        }
        else if (mSpecialCoins[index] == "GoldGoldCoin")
        {
            handlerGoldGoldCoin(objectlist);
        }
    }

    /// <summary>
    /// Makes the same uniform pick among registered prize names, with the same requirement that the
    /// list is not empty. The prize handlers give each prize a color from randomColor.
    /// </summary>
    public void incrementRandomPrizes(ArrayList objectlist)
    {
        int index = Random.Range(0, mPrizes.Count);
        if (mPrizes[index] == "Baoxiang")
        {
            handlerBaoxiang(objectlist);
        }
        else if (mPrizes[index] == "Beizi")
        {
            handlerBeizi(objectlist);
        }
        else if (mPrizes[index] == "Book")
        {
            handlerBook(objectlist);
        }
        else if (mPrizes[index] == "Deng")
        {
            handlerDeng(objectlist);
        }
        else if (mPrizes[index] == "Huangguan")
        {
            handlerHuangguan(objectlist);
        }
        else if (mPrizes[index] == "Jiezhi")
        {
            handlerJiezhi(objectlist);
        }
        else if (mPrizes[index] == "Touhuan")
        {
            handlerTouhuan(objectlist);
        }
        else if (mPrizes[index] == "Zuanshi")
        {
            handlerZuanshi(objectlist);
        }
    }

    /// <summary>
    /// Counts inserted coins. On every World.mPrizeCoinNumber-th coin the stage goes ZERO, ONE,
    /// TWO, then back to ZERO. It spawns a silver coin, a random special coin or a random prize and
    /// returns the stage it ran (0, 1 or 2). Other coins return -2. The test is equality, so
    /// mPrizeCoinNumber must be at least 1.
    /// </summary>
    public int increnment(ArrayList objectlist)
    {
        coinNumber++;
        if (coinNumber == World.mPrizeCoinNumber)
        {
            coinNumber = 0;
            if (STAGE_ZERO == stagenumber)
            {
                stagenumber = STAGE_ONE;
                handlerSliverCoin(objectlist);
                return STAGE_ZERO;
            }
            else if (STAGE_ONE == stagenumber)
            {
                stagenumber = STAGE_TWO;
                incrementRandomCoin(objectlist);
                return STAGE_ONE;
            }
            else if (STAGE_TWO == stagenumber)
            {
                stagenumber = STAGE_ZERO;
                incrementRandomPrizes(objectlist);
                return STAGE_TWO;
            }
            // This is reached only if stagenumber holds a value other than the three stage
            // constants.
            return -1;
        }
        return -2;
    }

    /// <summary>
    /// The integer RandomRange excludes its maximum, so index runs from 0 to 8. In about 5 of 9
    /// calls, the first GoldCoin in list order within distance 2 of the random point is destroyed
    /// and replaced by a silver coin at the same position. If no gold coin is that close, a new
    /// silver coin is added at the point. In the other 4 of 9 calls, the silver coin is added at
    /// the point with its height set to 1.4.
    /// </summary>
    public void handlerSliverCoin(ArrayList objectlist)
    {
        Vector3 a = randomPoint();
        int index = Random.RandomRange(0, 9);
        if (index < 5)
        {
            for (int t = 0; t < objectlist.Count; t++)
            {
                if (objectlist[t] is GoldCoin && Vector3.Distance(((GoldCoin)objectlist[t]).monster.transform.position, a) < 2)
                {
                    Vector3 old = ((GoldCoin)objectlist[t]).monster.transform.position;
                    GameObject.Destroy(((GoldCoin)objectlist[t]).monster);
                    // The coin is replaced in place, so the list's order and count are unchanged.
                    objectlist[t] = new SliverCoin(old);
                    return;
                }
            }
            SliverCoin s = new SliverCoin(a);
            objectlist.Add(s);
        }
        else
        {
            // This branch raises the coin to 1.4 instead of the 0.082 height that randomPoint
            // returns.
            a.y = 1.4f;
            SliverCoin s = new SliverCoin(a);
            objectlist.Add(s);
        }
    }

    private void handlerBigCoin(ArrayList objectlist)
    {
        Vector3 a = randomPoint();
        // The big coin starts at height 50 instead of the 0.082 returned by randomPoint().
        a.y = 50;
        BigCoin b = new BigCoin(a);
        objectlist.Add(b);
    }

    private void handlerBlueCoin(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        BlueCoin bc = new BlueCoin(vect);
        objectlist.Add(bc);
    }

    private void handlerRed15Coin(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        RedCoin15 rc = new RedCoin15(vect);
        objectlist.Add(rc);
    }

    private void handlerRed30Coin(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        RedCoin30 rc = new RedCoin30(vect);
        objectlist.Add(rc);
    }

    private void handlerRed50Coin(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        RedCoin50 rc = new RedCoin50(vect);
        objectlist.Add(rc);
    }

    private void handlerDarkBlueCoin(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        DarkBuleCoin dbc = new DarkBuleCoin(vect);
        objectlist.Add(dbc);
    }

    private void handlerGoldGoldCoin(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        GoldGoldCoin ggc = new GoldGoldCoin(vect);
        objectlist.Add(ggc);
    }

    private void handlerBaoxiang(ArrayList objectlist)
    {
        // Prizes start above the 0.082 height from randomPoint(): at 5, or 7 for the Huangguan
        // prize.
        Vector3 vect = randomPoint();
        vect.y = 5;
        Baoxiang mBaoxiang = new Baoxiang(vect, randomColor());
        objectlist.Add(mBaoxiang);
    }

    private void handlerBeizi(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        vect.y = 5;
        Beizi mBeizi = new Beizi(vect, randomColor());
        objectlist.Add(mBeizi);
    }

    private void handlerBook(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        vect.y = 5;
        Book mBook = new Book(vect, randomColor());
        objectlist.Add(mBook);
    }

    private void handlerDeng(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        vect.y = 5;
        Deng mDeng = new Deng(vect, randomColor());
        objectlist.Add(mDeng);
    }

    private void handlerHuangguan(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        vect.y = 7;
        Huangguan mHuangguan = new Huangguan(vect, randomColor());
        objectlist.Add(mHuangguan);
    }

    private void handlerJiezhi(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        vect.y = 5;
        Jiezhi mJiezhi = new Jiezhi(vect, randomColor());
        objectlist.Add(mJiezhi);
    }

    private void handlerTouhuan(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        vect.y = 5;
        Touhuan mTouhuan = new Touhuan(vect, randomColor());
        objectlist.Add(mTouhuan);
    }

    private void handlerZuanshi(ArrayList objectlist)
    {
        Vector3 vect = randomPoint();
        vect.y = 5;
        Zuanshi mZuanshi = new Zuanshi(vect, randomColor());
        objectlist.Add(mZuanshi);
    }

    /// <summary>
    /// Writes the object's name, color and x, y, z position under keys suffixed with index. It
    /// returns a space-separated "name x y z" summary. restore(index) reads the same keys.
    /// </summary>
    public string save(int index, PObject o)
    {
        float tX = o.monster.transform.position.x;
        float tY = o.monster.transform.position.y;
        float tZ = o.monster.transform.position.z;
        string obj = o.name + " " + tX + " " + tY + " " + tZ;
        PlayerPrefs.SetString("prize_key_" + index.ToString(), o.name);
        PlayerPrefs.SetInt("prize_color_" + index.ToString(), o.color);
        PlayerPrefs.SetFloat("prize_x_" + index.ToString(), tX);
        PlayerPrefs.SetFloat("prize_y_" + index.ToString(), tY);
        PlayerPrefs.SetFloat("prize_z_" + index.ToString(), tZ);
        return obj;
    }

    /// <summary>
    /// Rebuilds the object saved by save(index) with that index.
    /// </summary>
    public PObject restore(int index)
    {
        string name = PlayerPrefs.GetString("prize_key_" + index.ToString());
        int color = PlayerPrefs.GetInt("prize_color_" + index.ToString());
        float x = PlayerPrefs.GetFloat("prize_x_" + index.ToString());
        float y = PlayerPrefs.GetFloat("prize_y_" + index.ToString());
        float z = PlayerPrefs.GetFloat("prize_z_" + index.ToString());
        // The stored y is read but not used; the restored object starts at height 0.6. If
        // PrizesFactory returns null for the name, the name is tried again as a special coin.
        PObject o = PrizesFactory.create(name, color, new Vector3(x, 0.6f, z));
        if (o == null)
        {
            o = SpecialCoinFactory.create(name, new Vector3(x, 0.6f, z));
        }
        return o;
    }


    /// <summary>
    /// Computes the cross product of ab and ac. It is positive when c lies left of the line from a
    /// to b, negative when it lies right, and zero when the points are collinear.
    /// </summary>
    float cross1(Point a, Point b, Point c)
    {
        return (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
    }

    /// <summary>
    /// Computes the dot product of ab and ac. It is zero or negative when b and c are on opposite
    /// sides of a, or when a coincides with one of them.
    /// </summary>
    float dot1(Point a, Point b, Point c)
    {
        return (b.x - a.x) * (c.x - a.x) + (b.y - a.y) * (c.y - a.y);
    }

    /// <summary>
    /// Returns the sign of x with an EPS dead zone, so near-zero results from float error count as
    /// exactly zero.
    /// </summary>
    int Dsign(float x)
    {
        if (x < -EPS) return -1;
        if (x > EPS) return 1;
        return 0;
    }

    /// <summary>
    /// Returns 1 when a is collinear with b and c and lies between them, with the endpoints
    /// included.
    /// </summary>
    int PointOnSeg(Point a, Point b, Point c)
    {
        if (Dsign(cross1(a, b, c)) == 0 && Dsign(dot1(a, b, c)) <= 0) return 1;
        return 0;
    }

    /// <summary>
    /// Winding-number test over the four edges of outline. It returns -1 on an edge, 1 inside and 0
    /// outside. An upward edge with a on its left adds one; a downward edge with a on its right
    /// subtracts one.
    /// </summary>
    int PointInPolygon(Point a)
    {
        // n is fixed at 4 to match the five-entry closed outline built in the constructor.
        int n = 4;
        int i;
        int cross12,k1,k2;
        int res = 0;
        for (i = 0; i < n; i++)
        {
            // A point on any edge returns -1, so randomPoint rejects it.
            if (PointOnSeg(a, (Point)outline[i], (Point)outline[i + 1]) != 0)
                return -1;
            cross12 = Dsign(cross1((Point)outline[i], (Point)outline[i + 1], a));
            k1 = Dsign(((Point)outline[i]).y - a.y);
            k2 = Dsign(((Point)outline[i + 1]).y - a.y);
            if (cross12 > 0 && k1 <= 0 && k2 > 0) res++;
            if (cross12 < 0 && k1 > 0 && k2 <= 0) res--;
        }
        // Any nonzero winding counts as inside, whichever direction the corners run.
        if (0 != res)
            return 1;
        return 0;
    }
    /// <summary>
    /// Uses rejection sampling: it draws x and z within the outline's range until PointInPolygon
    /// reports strictly inside (1), and points on the border are drawn again. The returned height
    /// is 0.082; callers that need a different height overwrite y.
    /// </summary>
    public Vector3 randomPoint()
    {
        float x = Random.RandomRange(min_x, max_x);
        float z = Random.RandomRange(min_y, max_y);
        Point p = new Point(x, z);
        while (PointInPolygon(p) != 1)
        {
            x = Random.RandomRange(min_x, max_x);
            z = Random.RandomRange(min_y, max_y);
            p = new Point(x, z);
        }
        return new Vector3(x, 0.082f, z);
    }

    /// <summary>
    /// The integer RandomRange excludes its maximum, so the color is 1, 2, 3 or 4.
    /// </summary>
    public int randomColor()
    {
        return Random.RandomRange(1, 5);
    }


    public void addPrize(PObject o){


    }
}

/// <summary>
/// A 2D position; in PrizeManager, x holds world x and y holds world z.
/// </summary>
public class Point
{
    public float x;
    public float y;
    public Point(float x, float y)
    {
        this.x = x;
        this.y = y;
    }
}
