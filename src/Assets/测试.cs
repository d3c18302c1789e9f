using UnityEngine;

public class 测试 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Prints once at start, showing the script is attached and enabled.
        print("hello world");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
