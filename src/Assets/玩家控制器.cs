/*
 * Drives the player each frame: movement, jumping, mouse look, shooting, reloading, weapon
 * switching and the ammo display. 玩家枪械 is the current weapon, and 子弹数量 and 备弹数量 are the loaded and
 * reserve rounds. Awake puts the pistol at index 0 of 枪械, which switching and the pickup script
 * count on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 玩家控制器 : MonoBehaviour
{
    public GameObject 玩家;
    public float 玩家速度 =1;
    public float 鼠标速度 = 60;
    /// <summary>
    /// Index 0 is the pistol added in Awake; index 1, once present, is the rifle added by the
    /// pickup.
    /// </summary>
    public List<枪械类> 枪械 = new List<枪械类>();
    public 枪械类 玩家枪械 = new 枪械类();

    public GameObject 枪械_物体;
    /// <summary>
    /// Switching reads entries 0 and 1, so two models must be assigned.
    /// </summary>
    public GameObject[] 枪械模型 = new GameObject[0];

    public GameObject 全自动图标;

    //备弹数量
    public int 子弹数量 = 30, 备弹数量 = 9999;
    public int 子弹弹匣 = 30;
    public AudioSource 手枪音效;
    public bool 奔跑开关;
    private Rigidbody 玩家刚体;
    public bool 跳跃中= false;
    public bool 枪械自动_开关 = false;

    //全自动
    public bool 全自动等待_开关 = false;
    /// <summary>
    /// Counts down between full-auto shots and is reset to the current weapon's 开枪间隔 when it
    /// reaches zero.
    /// </summary>
    public float 全自动等待时间 = 0.3f;
    //UI
    public Text 子弹显示;

    public Image 手枪图标, 步枪图标;
    //射击元素
    public Transform 枪口;
    public GameObject 子弹;

    public void Awake()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        玩家刚体 = transform.GetComponent<Rigidbody>();
        枪械.Add(new 枪械类() { 枪械类别 = 0, 子弹弹匣 = 10, 开枪间隔 = 0.5f, 子弹威力 = 1 });
        //默认为第一个
        玩家枪械 = 枪械[0];
        手枪图标.color = Color.white;
        步枪图标.color = Color.black;
        全自动等待时间 = 玩家枪械.开枪间隔;

        全自动图标.SetActive(枪械自动_开关);

        子弹数量 = 玩家枪械.子弹弹匣;
        子弹弹匣 = 玩家枪械.子弹弹匣;

    }
    void 玩家移动_方法()
    {
        if (Input.GetKeyDown(KeyCode.Space) && 跳跃中 == false)
        {
            玩家刚体.AddForce(Vector3.up * 300);
        }
        if(Input.GetKey(KeyCode.Q))
        {
            玩家.transform.Rotate(0, -10 * Time.deltaTime, 0);
        }

        if (Input.GetKey(KeyCode.E))
        {
            玩家.transform.Rotate(0, 10 * Time.deltaTime, 0);
        }
        float 玩家移动x = Input.GetAxisRaw("Horizontal");
        float 玩家移动z = Input.GetAxisRaw("Vertical");
       
            
        if (Input.GetKey(KeyCode.LeftShift)){
            // Left Shift multiplies only forward and back speed by 5; strafing stays the same.
            transform.Translate(玩家移动x *Time.deltaTime * 玩家速度, 0, 玩家移动z * Time.deltaTime * 玩家速度*5);
        }
        else
        {
            transform.Translate(玩家移动x * Time.deltaTime * 玩家速度, 0, 玩家移动z * Time.deltaTime * 玩家速度);
        }


    }


    void 摄像头操作_方法()
    {

        float 鼠标横向 = Input.GetAxis("Mouse X");

        float 鼠标纵向 = Input.GetAxis("Mouse Y");

        print(鼠标横向);

        // Horizontal mouse turns the whole body around Y and vertical mouse pitches only the main
        // camera; the gun then copies the camera's rotation so it points where the camera looks.
        transform.Rotate(0, 鼠标横向 * Time.deltaTime * 鼠标速度, 0);
        Camera.main.transform.Rotate(-鼠标纵向 * Time.deltaTime * 鼠标速度, 0, 0);

        枪械_物体.transform.rotation = Camera.main.transform.rotation;

    }
    
    void 玩家射击_方法()
    {
        if (Input.GetKeyDown(KeyCode.B))
        {
            枪械自动_开关 = !枪械自动_开关;
            全自动图标.SetActive(枪械自动_开关);
        }
        // A fresh click fires one shot on any weapon; held fire repeats only for type 1 with auto
        // on, and only when the wait flag is clear.
        if(Input.GetButtonDown("Fire1"))
        {
            if (子弹数量 > 0)
            {
                GameObject 复制子弹 = Object.Instantiate(子弹);
                复制子弹.transform.position = 枪口.position;
                复制子弹.transform.rotation = 枪口.rotation;
                子弹数量 -= 1;
                手枪音效.Play();
            }
        }
        else if(Input.GetButton("Fire1")&&枪械自动_开关&&玩家枪械.枪械类别==1)
        {
            
            if (子弹数量 > 0&&全自动等待_开关==false)
            {
                GameObject 复制子弹 = Object.Instantiate(子弹);
                复制子弹.transform.position = 枪口.position;
                复制子弹.transform.rotation = 枪口.rotation;
                子弹数量 -= 1;
                手枪音效.Play();
                // Update now runs the countdown before the next auto shot, so a 0.1 s interval
                // gives about ten shots a second.
                全自动等待_开关 = true;
            }
        }
        // Example: magazine 30, reserve 100 gives 30 loaded and 70 left; reserve 20 takes the else
        // branch, loads 20 and leaves 0.
        if(Input.GetKeyDown(KeyCode.R)&&备弹数量>0&&子弹数量<玩家枪械.子弹弹匣)
        {
            if(备弹数量>=玩家枪械.子弹弹匣)
            {
                子弹数量 = 玩家枪械.子弹弹匣;
                备弹数量 -= 玩家枪械.子弹弹匣;
            }
            else if(备弹数量<玩家枪械.子弹弹匣)
            {
                子弹数量 = 备弹数量;
                备弹数量 -= 子弹数量;
            }
            
        }
    }
    public void 刷新枪械数据_方法()
    {
        // Switching refills the magazine to the new weapon's full size.
        子弹数量 = 玩家枪械.子弹弹匣;
    }
    public void 全自动等待计时_方法()
    {
        全自动等待时间 -= Time.deltaTime;
        if(全自动等待时间<=0)
        {
            全自动等待时间 = 玩家枪械.开枪间隔;
            全自动等待_开关 = false;
        }
    }
    public void UI刷新()
    {
        // Shows loaded over reserve, e.g. "10/9999" right after Awake.
        子弹显示.text = 子弹数量 + "/" + 备弹数量;
    }
    public void 枪械切换_方法()
    {
        if(Input.GetKeyDown(KeyCode.Alpha1))
        {
            玩家枪械 = 枪械[0];
            刷新枪械数据_方法();
            枪械模型[0].SetActive(true);
            枪械模型[1].SetActive(false);
            手枪图标.color = Color.white;
            步枪图标.color = Color.black;
        }
        // Key 2 does nothing until a second weapon has been picked up.
        if(Input.GetKeyDown(KeyCode.Alpha2) && 枪械.Count > 1)
        {
            玩家枪械 = 枪械[1];
            刷新枪械数据_方法();
            枪械模型[0].SetActive(false);
            枪械模型[1].SetActive(true);
            步枪图标.color = Color.white;
            手枪图标.color = Color.black;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // The countdown runs only while a shot is pending, so the timer holds its value between
        // bursts.
        if (全自动等待_开关==true)
        {
            全自动等待计时_方法();
        }
        枪械切换_方法();
        UI刷新();

        玩家移动_方法();

        摄像头操作_方法();

        玩家射击_方法();
    }
}
