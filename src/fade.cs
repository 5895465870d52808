using UnityEngine;
using UnityEngine.UI;

public class fade : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Hides this object 2.5 seconds after it first becomes active.
        Invoke("off", 2.5f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void off()
    {
        gameObject.SetActive(false);
    }
}
