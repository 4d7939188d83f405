// Stand-in for the NGUI menu library: widgets hold their alpha and text, nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour {
    public float alpha = 1;
}

public class UISprite : UIWidget {
}

public class UILabel : UIWidget {
    public string text = "";
}

public class UIButton : MonoBehaviour {
}

public static class NGUITools {
    public static void SetActiveSelf(GameObject go, bool state) {
        go.SetActive(state);
    }
}
