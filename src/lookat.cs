using UnityEngine;

public class lookat : MonoBehaviour
{
  
    public Transform target;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame so the facing follows the target as it moves.
        transform.LookAt(target);
    }
}
