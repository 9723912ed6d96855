using UnityEngine;

/// <summary>
/// Puts the picture of a combo on the DropCoinTexture: 1, 2 or 3 quick catches, or 4 for the coin
/// attack.
/// </summary>
public class DropCoinTextureController : MonoBehaviour {
    public Texture oneCoinTexture;
    public Texture twoCoinsTexture;
    public Texture threeCoinsTexture;
    public Texture fourCoinTexture;

	public void showAnimation (int number) {
        if (number == 1)
        {
            guiTexture.texture = oneCoinTexture;
        }
        else if (number == 2)
        {
            guiTexture.texture = twoCoinsTexture;
        }
        else if (number == 3)
        {
            guiTexture.texture = threeCoinsTexture;
        }
        else if (number == 4)
        {
            guiTexture.texture = fourCoinTexture;
        }
	}
}
