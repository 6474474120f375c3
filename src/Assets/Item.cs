/*
 * Key pickup, destroyed at start on difficulty 1; touching it sets both key strings to "y" and
 * marks the gate open.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
    void Start()
    {
        if (movement.difficulty == 1)
        {
            Destroy(gameObject);
        }
    }
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Character")
        {
            Destroy(gameObject);
            Mechanic.key = "y";
            Gate.key = "y";
            Mechanic.isClose = false;
        }
    }
}
