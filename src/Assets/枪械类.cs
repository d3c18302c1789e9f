using UnityEngine;

/// <summary>
/// One weapon's data: type, magazine size, fire interval and bullet damage.
/// </summary>
public class 枪械类 : MonoBehaviour
{
    //rifle是1
    public int 枪械类别;
    public int 子弹弹匣;
    public float 开枪间隔;
    public float 子弹威力;
   
}
