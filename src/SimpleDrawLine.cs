/*
 * Manages named Vectrosity lines through static methods that share one dictionary keyed by line
 * name. Create makes sure a controller GameObject carrying this component exists, loads the shared
 * materials and cap textures on first use and registers a new line. Every other method looks the
 * line up through CheckLine and, if the line was never created, does nothing but log an error. The
 * controller's Update then scrolls the texture of each flowing line and advances any colour fade
 * started by SetColor, Hide or Show.
 */
using UnityEngine;
using System.Collections.Generic;
using Vectrosity;

public class SimpleDrawLine : MonoBehaviour {
    #region 内部CLASS


    /// <summary>
    /// Per-line state: the VectorLine plus its flow and fade settings. IsFlowing defaults to true,
    /// so a new line scrolls its texture at one unit per second until StopTexFlow is called.
    /// </summary>
    class LineInfo {
        public VectorLine Line;
        public bool IsClosingToDestColor;
        public float Elapse;
        public bool IsFlowing = true;
        public float FlowingSpeed = 1;        

        public Color StartColor = Color.white;
        public Color DestColor = Color.white;
        public float Duration = 1;
    };
    #endregion

    #region 成员
    //---------------------------------------
    //--------- 全局控制变量的声明区域 ---------
    //----------------------------------------

    public SimpleDrawLine() {
    }

    static Material mLineMaterial = null;
    static Material mCapMaterial = null;

    static Texture2D mEndCapTex = null;
    static Texture2D mStartCapTex = null;

    static string s_control_gameobject_name = "_SimpleDrawLine_";
    static string s_end_cap_name = "SimpleDrawLineEndCap";

    /// <summary>
    /// Static, so only the first Create loads the resources; Clear does not reset this flag.
    /// </summary>
    static bool mIsFirstRun = true;

    static Dictionary<string, LineInfo> mLines = new Dictionary<string, LineInfo>();
    #endregion
    //-------------------------
    // --------- 对外的Interface
    //--------------------------
    #region INTERFACE
    static public void Create(string lineName) {
        //
        //  创建一个精灵，用来管理整个功能的刷新工作
        //
        GameObject controler = GameObject.Find(s_control_gameobject_name);
        // The controller is looked up by name; only when none exists is a new one made with this
        // component, whose Update drives every line.
        if (controler == null) {
            controler = new GameObject(s_control_gameobject_name);
            controler.AddComponent<SimpleDrawLine>();
        }
        //
        //  加载公共资源
        //
        if (mIsFirstRun) {
            mLineMaterial = Resources.Load<Material>("Effect/Line/Line");
            mCapMaterial = Resources.Load<Material>("Effect/Line/Cap");
            mEndCapTex = Resources.Load<Texture2D>("Effect/Line/End");
            mStartCapTex = Resources.Load<Texture2D>("Effect/Line/Start");

            // 加上 线头和线尾 的贴图
            VectorLine.SetEndCap(s_end_cap_name, EndCap.Both, mCapMaterial, new Texture2D[] { mStartCapTex, mEndCapTex });

            mIsFirstRun = false;
        }
        //
        //  判断 线名是否有冲突
        //
        if (mLines.ContainsKey(lineName)) {
            Debug.Log("已经存在了名字为：" + lineName + " 的线！");
            return;
        }
        //
        //  创建一根全新的线
        //
        LineInfo newLine = new LineInfo();
        // A new line starts empty, white and 8 units wide, with the shared end cap on; its points
        // come later from Draw.
        newLine.Line = new VectorLine(lineName, new List<Vector3>(), mLineMaterial, 1 * 8, LineType.Continuous);
        newLine.Line.color = Color.white;
        newLine.Line.textureScale = 1.0f;
        newLine.Line.endCap = s_end_cap_name;
        mLines.Add(lineName, newLine);
    }



    static public void Draw(string lineName, List<Vector3> points) {
        if (CheckLine(lineName)) {
            // The point list is replaced rather than appended to, so each Draw shows exactly the
            // points it was given.
            mLines[lineName].Line.points3.Clear();
            for (int i = 0; i < points.Count; i++) {
                mLines[lineName].Line.points3.Add(points[i]);
            }
            mLines[lineName].Line.Draw();
        }
    }

    static public void Draw(string lineName, params Vector3[] points) {
        if (CheckLine(lineName)) {
            mLines[lineName].Line.points3.Clear();
            for (int i = 0; i < points.Length; i++) {
                mLines[lineName].Line.points3.Add(points[i]);
            }
            mLines[lineName].Line.Draw();
        }
    }

    static public void Clear() {
        foreach (KeyValuePair<string, LineInfo> item in mLines) {
            // Destroys every line and empties the registry; the controller object and the loaded
            // resources remain, so Create can be called again right away.
            VectorLine.Destroy(ref item.Value.Line);
        }
        mLines.Clear();
    }

    static public void Hide(string lineName, float duration = 0.3f) {
        if (CheckLine(lineName)) {
            // Only alpha changes and the current RGB is kept. Because it reads the live colour,
            // hiding during a fade starts from the partly faded colour.
            Color color = mLines[lineName].Line.color;
            color.a = 0;
            SetColor(lineName, color, duration);
        }
    }

    static public void Show(string lineName, float duration = 0.3f) {
        if (CheckLine(lineName)) {
            Color color = mLines[lineName].Line.color;
            color.a = 1;
            SetColor(lineName, color, duration);
        }
    }

    static public void SetColor(string lineName, Color color, float duration = 0.3f) {
        if (CheckLine(lineName)) {
            // A duration of zero or less sets the colour at once and cancels any running fade;
            // otherwise a fade starts from the current colour with Elapse reset to 0.
            if (duration <= 0) {
                mLines[lineName].Line.color = color;
                mLines[lineName].IsClosingToDestColor = false;
            } else {
                mLines[lineName].IsClosingToDestColor = true;
                mLines[lineName].StartColor = mLines[lineName].Line.color;
                mLines[lineName].DestColor = color;
                mLines[lineName].Duration = duration;
                mLines[lineName].Elapse = 0;
            }
        }
    }


    static public void SetWidth(string lineName, float width) {
        if (CheckLine(lineName)) {
            mLines[lineName].Line.lineWidth = width;
        }
    }

    static public void PlayTexFlow(string lineName, float speed) {
        if (CheckLine(lineName)) {
            mLines[lineName].IsFlowing = true;
            mLines[lineName].FlowingSpeed = speed;
        }
    }

    static public void StopTexFlow(string lineName) {
        if (CheckLine(lineName)) {
            mLines[lineName].IsFlowing = false;
        }
    }

    static public void OpenLineCap(string lineName) {
        if (CheckLine(lineName)) {
            mLines[lineName].Line.endCap = s_end_cap_name;
        }
    }

    static public void CloseLineCap(string lineName) {
        if (CheckLine(lineName)) {
            mLines[lineName].Line.endCap = null;
        }
    }

    static bool CheckLine(string lineName) {
        if (mLines.ContainsKey(lineName)) {
            return true;
        }
        Debug.LogError(lineName + " 未被创建，请先使用 Create 方法创建！！");
        return false;
    }

    #endregion

    #region MONOBEHAVIOUR

    void Update() {
        foreach (KeyValuePair<string, LineInfo> item in mLines) {
            //
            //  根据 IsFlowing 的强制设置来进行流动，这样更容易控制！
            //
            if (item.Value.IsFlowing) {
                item.Value.Line.textureOffset += item.Value.FlowingSpeed * Time.deltaTime;
            }
            //
            //  通过 逐步颜色变化 来创造Hide 和 Show 的逐步变化效果。
            //
            if (item.Value.IsClosingToDestColor) {
                item.Value.Elapse += Time.deltaTime;
                // Color.Lerp clamps its factor to 0..1, so an overshoot lands exactly on
                // DestColor. Example: with Duration 0.3, after 0.15 s the factor is 0.5 and the
                // colour is halfway.
                item.Value.Line.color = Color.Lerp(item.Value.StartColor, item.Value.DestColor, item.Value.Elapse / item.Value.Duration);
                // 为防止精度不足，需要在这里进行一次判断
                if (item.Value.Elapse >= item.Value.Duration) {
                    item.Value.IsClosingToDestColor = false;
                }
            }
        }
    }

    #endregion

}
