// Stand-in for the NGUI widgets: plain holders of what the scripts set; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color;
}

public class UILabel : UIWidget
{
    public string text;
}

public class UISprite : UIWidget
{
    public string spriteName;

    public void MakePixelPerfect()
    {
    }
}

public class UI2DSprite : UIWidget
{
    public float fillAmount = 1;
}

public class UIPanel : MonoBehaviour
{
    public int depth;
}

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200;

    // Lays the active children in a row.
    public void Reposition()
    {
        float x = 0;
        foreach (Transform child in transform.children)
        {
            if (child.gameObject.activeSelf)
            {
                child.position = new Vector3(x, 0, 0);
                x += cellWidth;
            }
        }
    }
}

public class TweenScale : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;

    public void PlayForward()
    {
        // Jumps to `to` at once, whereas NGUI's TweenScale animates there over time.
        transform.localScale = to;
    }

    public void PlayReverse()
    {
        transform.localScale = from;
    }
}
