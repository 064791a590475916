using UnityEngine;
using UnityEngine.UI;

/*手动模式场景*/
public partial class SceneManual : SceneBase
{
}
