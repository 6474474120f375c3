/*
 * Pressing Q ends planning: it copies movement.difficulty, appends Q to the shared move list,
 * disables input recording and enables Mechanic to replay the moves.
 */
using System.Collections.Generic;
using UnityEngine;

public class trigger : MonoBehaviour
{
    public static List<KeyCode> theMovement = new List<KeyCode>();
    public movement move;
    public Mechanic mecha;
    public static int difficulty;


    void Start()
    {
        move = GetComponent<movement>();
        mecha = GetComponent<Mechanic>();

    }

    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Q))
        {
            difficulty = movement.difficulty;
            theMovement.Add(KeyCode.Q);

            move.enabled = false;
            mecha.enabled = true;
        }

    }
}
