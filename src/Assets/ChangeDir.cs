/*
 * Each trigger entry advances Mechanic.i, so replay moves to the next planned step.
 */
using UnityEngine;

public class ChangeDir : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        Mechanic.i++;
    }

}
