/*
 * Diamond pickup: when the character touches it, it is destroyed and Mechanic.diamond goes up by
 * one.
 */
using UnityEngine;

public class ItemOpt : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Character")
        {
            Destroy(gameObject);
            Mechanic.diamond++;
        }
    }
}
