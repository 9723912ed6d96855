/*
 * Each frame, asks World.getCollection for the collection count at this object's index and shows
 * the matching texture, g0 for 0 up to g6 for 6.
 */
using UnityEngine;

public class ItemGoldController : MonoBehaviour {
    public int index;
    public Texture g0;
    public Texture g1;
    public Texture g2;
    public Texture g3;
    public Texture g4;
    public Texture g5;
    public Texture g6;

	// Update is called once per frame
	void Update () {
        int tCollection = World.getCollection(index);
        // A count outside 0 to 6 matches no branch and leaves the current texture unchanged.
        if (tCollection == 0)
        {
            guiTexture.texture = g0;
        }
        else if (tCollection == 1)
        {
            guiTexture.texture = g1;
        }
        else if (tCollection == 2)
        {
            guiTexture.texture = g2;
        }
        else if (tCollection == 3)
        {
            guiTexture.texture = g3;
        }
        else if (tCollection == 4)
        {
            guiTexture.texture = g4;
        }
        else if (tCollection == 5)
        {
            guiTexture.texture = g5;
        }
        else if (tCollection == 6)
        {
            guiTexture.texture = g6;
        }
	}
}
