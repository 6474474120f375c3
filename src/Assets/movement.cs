/*
 * Records the player's planned moves: each released W, S, A or D key is appended to
 * trigger.theMovement and its word to questLog.input, with a line break after every five moves.
 * Start sets the static gate state from difficulty and zeroes the counters.
 */
using System.Collections.Generic;
using UnityEngine;

public class movement : MonoBehaviour
{
    public static List<KeyCode> Movement = new List<KeyCode>();
    public static string key = "n";
    public static bool isClose = true;
    public static int i;
    public static int difficulty = 1;

    public static bool rub = true;

    public static int c;

    void Start()
    {

        if (difficulty == 1)
        {
            isClose = false;
        }
        else
        {
            isClose = true;
        }

        i = 0;
        c=0;
    }

    void Update()
    {
        // The else-if chain records at most one key per frame, checked in W, S, A, D order.
        if (Input.GetKeyUp(KeyCode.W)) 
        {
            trigger.theMovement.Add(KeyCode.W);
            questLog.input += "Up ";
            c++;
        
        }

        else if (Input.GetKeyUp(KeyCode.S))
        {
            trigger.theMovement.Add(KeyCode.S);
            questLog.input += "Down ";
            c++;
        }
        else if (Input.GetKeyUp(KeyCode.A))
        {
            trigger.theMovement.Add(KeyCode.A);
            questLog.input += "Left ";
            c++;

        }
        else if (Input.GetKeyUp(KeyCode.D))
        {
            trigger.theMovement.Add(KeyCode.D);
            questLog.input += "Right ";
            c++;

        }

        // c counts moves on the current log line; the fifth move makes c 5, appends a newline and
        // resets c to 0.
        if (c == 5) {
            questLog.input += "\n";
            c = 0;
        }
        
        
    }
}
