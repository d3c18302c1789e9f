/*
 * Shows a pickup prompt while the player touches this object; pressing F then adds a rifle to the
 * player's 枪械 list and removes the pickup.
 */
using UnityEngine;

public class 拾取武器 : MonoBehaviour
{
    public GameObject 拾取界面;
    bool 按下F, 本步按下F;
    void Update()
    {
        // Presses are caught in Update and OR-ed in, so a press between physics steps is kept
        // until FixedUpdate hands it to the collision callbacks.
        按下F |= Input.GetKeyDown(KeyCode.F);
    }
    void FixedUpdate()
    {
        本步按下F = 按下F;
        按下F = false;
    }


    void OnCollisionEnter(Collision collision)
    {
        if(collision.transform.tag== "玩家")
        {
            拾取界面.SetActive(true);
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        拾取界面.SetActive(false);
    }

    void OnCollisionStay(Collision collision)
    {
        // Count == 1 allows the pickup only while the player holds just the starting pistol.
        if (collision.transform.tag == "玩家" && 本步按下F&& collision.transform.GetComponent<玩家控制器>().枪械.Count == 1)
        {
            collision.transform.GetComponent<玩家控制器>().枪械.Add(new 枪械类() { 枪械类别 = 1, 
                子弹弹匣 = 30, 开枪间隔 = 0.1f, 子弹威力 = 1 });
            拾取界面.SetActive(false);
            Destroy(gameObject);
        }
    }
}
