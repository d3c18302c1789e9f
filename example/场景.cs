// The Unity editor's and player's part: the scene and its frames.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class 场景
{
    public GameObject 玩家, 敌人, 拾取物, 拾取界面, 补给站, 补给界面;
    public 玩家控制器 控制器;
    /// <summary>
    /// 已开始 holds each object already sent Start, so Start goes to an object once, in the first
    /// frame it is in the scene. 接触中 holds the objects now within contact range, which decides
    /// between enter, stay and exit.
    /// </summary>
    HashSet<GameObject> 已开始 = new(), 接触中 = new();

    public 场景()
    {
        // The engine state is static, so each new scene first empties the object list and input
        // left by an earlier one.
        GameObject.scene.Clear();
        Input.held = new();
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        Time.deltaTime = 0.1f;

        玩家 = new GameObject("玩家") { tag = "玩家" };
        玩家.AddComponent<Rigidbody>();
        控制器 = 玩家.AddComponent<玩家控制器>();
        控制器.玩家 = 玩家;
        控制器.枪械_物体 = new GameObject("枪械");
        控制器.枪械模型 = new[] { new GameObject("手枪"), new GameObject("步枪") };
        控制器.全自动图标 = new GameObject("全自动图标");
        控制器.手枪音效 = 玩家.AddComponent<AudioSource>();
        控制器.子弹显示 = new GameObject("子弹显示").AddComponent<Text>();
        控制器.手枪图标 = new GameObject("手枪图标").AddComponent<Image>();
        控制器.步枪图标 = new GameObject("步枪图标").AddComponent<Image>();
        控制器.枪口 = 玩家.transform;
        控制器.子弹 = new GameObject("子弹");
        控制器.子弹.AddComponent<手枪子弹>();
        // Out of the scene list, it gets no Awake, Start or Update and is not counted by 子弹们; only
        // its Instantiate copies join the scene.
        GameObject.scene.Remove(控制器.子弹); // a prefab

        new GameObject("摄像机") { tag = "MainCamera" }.AddComponent<Camera>();
        敌人 = new GameObject("敌人") { tag = "敌人" };
        敌人.AddComponent<Collider>();
        敌人.transform.position = new Vector3(0, 0, 10);
        拾取物 = new GameObject("拾取武器");
        拾取物.AddComponent<拾取武器>().拾取界面 = 拾取界面 = new GameObject("拾取界面");
        拾取物.transform.position = new Vector3(0, 0, -3);
        补给站 = new GameObject("补给站");
        补给站.AddComponent<补给站功能>().补给界面 = 补给界面 = new GameObject("补给界面");
        补给站.transform.position = new Vector3(0, 0, 3);
        new GameObject("测试").AddComponent<测试>();
        foreach (var 物体 in new[] { 控制器.枪械模型[1], 拾取界面, 补给界面 })
            物体.SetActive(false);
        // Awake reaches the objects only after all of them are built and wired. ToList copies the
        // list so that objects made or destroyed in a callback do not break the loop.
        GameObject.scene.ToList().ForEach(物体 => 物体.SendMessage("Awake"));
    }

    // input: the keys and buttons held and the axes as Name=value, comma-separated
    public string 帧(string 输入)
    {
        // Last frame's held set becomes heldBefore, so GetButtonDown is true only in the first
        // frame a name is held.
        Input.heldBefore = Input.held;
        Input.held = new();
        Input.axes = new();
        // For "Vertical=1,LeftShift", Vertical goes to the axes as 1 and LeftShift goes to the
        // held set.
        foreach (var 项 in 输入.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
            if (项.Split('=') is [var 轴, var 值])
                Input.axes[轴] = float.Parse(值, CultureInfo.InvariantCulture);
            else
                Input.held.Add(项);
        foreach (var 物体 in GameObject.scene.ToList())
            if (已开始.Add(物体)) 物体.SendMessage("Start");
        foreach (var 物体 in GameObject.scene.ToList())
            if (物体.activeSelf && GameObject.scene.Contains(物体)) 物体.SendMessage("Update");

        // physics, from distance
        var 碰撞 = new Collision { transform = 玩家.transform };
        foreach (var 物体 in new[] { 拾取物, 补给站 }.Where(GameObject.scene.Contains))
        {
            物体.SendMessage("FixedUpdate");
            // Within 1.2, the first frame sends OnCollisionEnter and later frames send
            // OnCollisionStay; leaving the range sends OnCollisionExit once.
            if (Vector3.Distance(物体.transform.position, 玩家.transform.position) <= 1.2f)
                物体.SendMessage(接触中.Add(物体) ? "OnCollisionEnter" : "OnCollisionStay", 碰撞);
            else if (接触中.Remove(物体))
                物体.SendMessage("OnCollisionExit", 碰撞);
        }
        foreach (var 子弹 in 子弹们().Where(子弹 => Vector3.Distance(子弹.transform.position, 敌人.transform.position) < 3))
            子弹.SendMessage("OnTriggerEnter", 敌人.GetComponent<Collider>());

        return $"弹药 {控制器.子弹显示.text} | {(控制器.玩家枪械.枪械类别 == 1 ? "步枪" : "手枪")} | 位置 {玩家.transform.position}"
            + $" | 朝向 {玩家.transform.eulerAngles.y:F1} | 镜头 {Camera.main.transform.eulerAngles.x:F1} | 上升 {玩家.GetComponent<Rigidbody>().velocity.y:F1}"
            + $" | 全自动 {控制器.全自动图标.activeSelf} | 拾取 {拾取界面.activeSelf} | 补给 {补给界面.activeSelf} | 子弹 {子弹们().Count} | 枪声 {控制器.手枪音效.playCount}";
    }

    public List<GameObject> 子弹们() => GameObject.scene.Where(物体 => 物体.GetComponent<手枪子弹>() != null).ToList();
}
