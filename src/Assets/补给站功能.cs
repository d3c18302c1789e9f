/*
 * Shows a supply prompt while the player touches this object, and pressing F adds 100 reserve
 * rounds to the player's 玩家控制器.
 */
using UnityEngine;

public class 补给站功能 : MonoBehaviour
{
    public GameObject 补给界面;
    bool 按下F, 本步按下F;
    void Update()
    {
        按下F |= Input.GetKeyDown(KeyCode.F);
    }
    void FixedUpdate()
    {
        本步按下F = 按下F;
        按下F = false;
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "玩家")
        {
            补给界面.SetActive(true);
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        补给界面.SetActive(false);
    }

    void OnCollisionStay(Collision collision)
    {
        if (collision.transform.tag == "玩家" && 本步按下F)
        {
            // The F flag is refreshed each physics step, so one press adds 100 rounds once, and
            // only while in contact.
            collision.transform.GetComponent<玩家控制器>().备弹数量 += 100;
        }
    }
}
