// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture), UISlider, UIPanel,
// UIDrawCall, UIAtlas and BetterList: nothing is drawn; each holds the values the game gives it.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    // Set when a panel draws the widget; nothing draws here, so it stays null.
    public UIDrawCall drawCall;

    // In pixels; NGUI's default size until a view sets it.
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;

    // Fills the vertex buffers when the widget is drawn; a plain widget adds none.
    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
    }
}

public class UILabel : UIWidget
{
    public string text { get; set; }
}

public class UISprite : UIWidget
{
    public string spriteName { get; set; }
}

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
}

public class UISlider : MonoBehaviour
{
    public float value { get; set; }
}

public class UIPanel : MonoBehaviour
{
    public int depth { get; set; }
}

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue { get; set; } = 3000;
}

public class UIAtlas : MonoBehaviour
{
}

public class BetterList<T>
{
}
