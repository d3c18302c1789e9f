/*
 * Drives the 场景 frame by frame and checks its results, mostly through the summary line that 帧
 * returns and sometimes through the controller's fields or the captured console text. xUnit builds
 * a new instance for each test, so the field initializer gives every test its own scene, and that
 * scene's constructor resets the static engine state. The helper 帧 repeats one input for a number
 * of frames and returns only the last summary. 拿到步枪 walks to the pickup and takes the rifle, so
 * later steps start from there.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// A new scene a test; the engine's state is static, so one class, not run in parallel.
public class 游戏测试
{
    StringWriter 打印 = new();
    场景 游戏 = new();
    玩家控制器 控制器 => 游戏.控制器;

    /// <summary>
    /// The field initializers, and with them the scene's Awake calls, run before this body, so only
    /// output from the first frame on reaches 打印.
    /// </summary>
    public 游戏测试() => Console.SetOut(打印);

    string 帧(string 输入, int 次数 = 1)
    {
        for (; 次数 > 1; 次数--) 游戏.帧(输入);
        return 游戏.帧(输入);
    }

    void 拿到步枪()
    {
        // At 0.5 a frame, the sprinting step seen in 移动, four frames reach z = -2. That is 1.0
        // from the pickup at z = -3, inside the 1.2 contact range.
        帧("Vertical=-1,LeftShift", 4);
        帧("F");
    }

    [Fact]
    public void 启动()
    {
        Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
        Assert.Equal((Color.white, Color.black, false), (控制器.手枪图标.color, 控制器.步枪图标.color, 控制器.全自动图标.activeSelf));
        Assert.StartsWith("弹药 10/9999 | 手枪", 帧(""));
    }

    [Fact]
    public void 打印hello_world()
    {
        帧("");
        Assert.Contains("hello world", 打印.ToString());
    }

    [Fact]
    public void 移动()
    {
        Assert.Contains("位置 (0.00, 0.00, 0.10)", 帧("Vertical=1"));
        Assert.Contains("位置 (-0.10, 0.00, 0.60)", 帧("Vertical=1,Horizontal=-1,LeftShift"));
        Assert.Contains("朝向 -1.0", 帧("Q"));
        Assert.Contains("朝向 1.0", 帧("E", 2));
        Assert.Contains("上升 30.0", 帧("Space"));
    }

    [Fact]
    public void 视角()
    {
        Assert.Contains("朝向 90.0 | 镜头 -6.0", 帧("Mouse X=15,Mouse Y=1"));
        Assert.Equal(Camera.main.transform.eulerAngles, 控制器.枪械_物体.transform.eulerAngles);
    }

    [Fact]
    public void 射击()
    {
        帧("Vertical=1,Mouse X=15");
        帧("Fire1");
        var 子弹 = Assert.Single(游戏.子弹们()).transform;
        Assert.Equal((游戏.玩家.transform.position, 90f), (子弹.position, 子弹.eulerAngles.y));
        Assert.Equal((9, 1), (控制器.子弹数量, 控制器.手枪音效.playCount));
        控制器.子弹数量 = 0;
        帧("");
        // The empty frame makes Fire1 a fresh press. With an empty magazine it plays no sound, so
        // the count stays 1.
        Assert.EndsWith("枪声 1", 帧("Fire1"));
    }

    [Fact]
    public void 全自动()
    {
        Assert.Contains("全自动 True", 帧("B"));
        Assert.EndsWith("枪声 1", 帧("Fire1", 5));
        拿到步枪();
        帧("Alpha2");
        帧("Fire1");
        Assert.Equal(29, 控制器.子弹数量);
        帧("Fire1", 10);
        Assert.EndsWith($"枪声 {控制器.手枪音效.playCount + 2}", 帧("Fire1", 2));
        Assert.Contains("全自动 False", 帧("B"));
    }

    [Fact]
    public void 换弹()
    {
        帧("R");
        帧("Fire1");
        帧("R");
        // The reserve falls by a full magazine of 10 on reload, 9999 - 10 = 9989, even though only
        // one round was spent.
        Assert.Equal((10, 9989), (控制器.子弹数量, 控制器.备弹数量));
        控制器.备弹数量 = 5;
        帧("Fire1");
        帧("R");
        Assert.Equal((5, 0), (控制器.子弹数量, 控制器.备弹数量));
    }

    [Fact]
    public void 子弹()
    {
        帧("Fire1");
        帧("");
        Assert.EndsWith("子弹 0 | 枪声 1", 帧(""));
        Assert.Contains("打到敌人了", 打印.ToString());
        帧("Mouse X=15");
        帧("Fire1");
        Assert.Contains("子弹 1", 帧("", 9));
        Assert.Contains("子弹 0", 帧(""));
    }

    [Fact]
    public void 拾取武器()
    {
        Assert.Contains("拾取 True", 帧("Vertical=-1,LeftShift", 4));
        Assert.Contains("拾取 False", 帧("Vertical=1,LeftShift"));
        帧("Vertical=-1,LeftShift");
        Assert.Contains("拾取 False", 帧("F"));
        Assert.Equal(2, 控制器.枪械.Count);
        Assert.Null(GameObject.Find("拾取武器"));
    }

    [Fact]
    public void 切换武器()
    {
        Assert.Equal(帧(""), 帧("Alpha2"));
        拿到步枪();
        Assert.StartsWith("弹药 30/9999 | 步枪", 帧("Alpha2"));
        Assert.Equal((false, true), (控制器.枪械模型[0].activeSelf, 控制器.枪械模型[1].activeSelf));
        Assert.Equal((Color.black, Color.white), (控制器.手枪图标.color, 控制器.步枪图标.color));
        Assert.StartsWith("弹药 10/9999 | 手枪", 帧("Alpha1"));
        Assert.Equal((true, Color.white), (控制器.枪械模型[0].activeSelf, 控制器.手枪图标.color));
    }

    [Fact]
    public void 补给站()
    {
        Assert.Contains("补给 True", 帧("Vertical=1,LeftShift", 4));
        帧("F");
        // The supply adds 100 to the reserve: 9999 + 100.
        Assert.Equal(10099, 控制器.备弹数量);
        Assert.Contains("补给 False", 帧("Vertical=-1,LeftShift"));
    }
}
