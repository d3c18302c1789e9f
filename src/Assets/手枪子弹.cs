/*
 * Moves a spawned bullet forward each frame and destroys it when it enters a trigger with an
 * object tagged 敌人 or gets 50 units from the 玩家 object.
 */
using UnityEngine;

public class 手枪子弹 : MonoBehaviour
{

    public GameObject 玩家;
    private float 速度 = 50;
    float 计时 = 5;
    float 距离 = 50;
    

    public void Start()
    {
        玩家 = GameObject.Find("玩家");
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "敌人")
        {
            print("打到敌人了");
            Destroy(this.gameObject);
        }
    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * 速度);

        // Range is measured from the player's current position, not from where the bullet was
        // spawned.
        if (Vector3.Distance(transform.position, 玩家.transform.position) >= 距离)
        {
            Destroy(this.gameObject);
        }
    }
}
