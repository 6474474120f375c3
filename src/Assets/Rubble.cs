/*
 * Rubble exists only at difficulty 3 or higher; below that it is destroyed at start, otherwise the
 * object named rubble is made visible.
 */
using UnityEngine;

public class Rubble : MonoBehaviour
{
    public Renderer rend;
    void Start()
    {
        if (movement.difficulty < 3)
        {
            Destroy(gameObject);
        }

        rend = GetComponent<Renderer>();
        if (gameObject.name == "rubble")
                {
                    rend.enabled = true;
                }
    }
    void Update()
    {
        
    }
}
