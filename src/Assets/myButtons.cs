/*
 * Reload is a button handler. It clears shared input, move lists and diamonds and restarts the
 * scene at the current difficulty: 2 stays hard with key "n" and a closed gate, and any other
 * value becomes easy with key "y" and an open gate.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class myButtons : MonoBehaviour
{
    public Reloader reload;
    void Start()
    {

    }
    public void Reload()
    {
        Mechanic.diamond = 0;
        questLog.input = string.Empty;
        movement.Movement = new List<KeyCode>();
		trigger.theMovement = new List<KeyCode>();
		Mechanic.Movement = new List<KeyCode>();

        if (Mechanic.difficulty == 2)
        {
            movement.difficulty = 2;
            trigger.difficulty = 2;
            Mechanic.difficulty = 2;
            Mechanic.key = "n";
            Gate.key = "n";
            Mechanic.isClose = true;
        }
        else {
            movement.difficulty = 1;
            trigger.difficulty = 1;
            Mechanic.difficulty = 1;
            Mechanic.key = "y";
            Gate.key = "y";
            Mechanic.isClose = false;
        }

        SceneManager.LoadScene("Will I Ever Get Laid");
    }

   
    
}
