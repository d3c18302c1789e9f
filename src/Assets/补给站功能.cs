using UnityEngine;

public class 补给站功能 : MonoBehaviour
{
    public GameObject 补给界面;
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
        if (collision.transform.tag == "玩家" && Input.GetKeyDown(KeyCode.F))
        {
            collision.transform.GetComponent<玩家控制器>().备弹数量 += 100;
        }
    }
}
