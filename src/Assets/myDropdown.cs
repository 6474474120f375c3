/*
 * Binds an Easy/Hard dropdown to the game difficulty. Start fills the options, selects the entry
 * for Mechanic.difficulty and caches it in the static difficulty. When Update sees a different
 * selection, it stops the body and clears shared input, moves, diamonds and the win flag. It then
 * sets every difficulty copy plus the key and gate state, and reloads the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class myDropdown : MonoBehaviour
{
    public Dropdown dropdownList;

    public static int difficulty;

    void Start()
    {
        populate();
        // Dropdown indexes start at 0 and difficulties at 1, so difficulty 2 selects index 1,
        // "Hard".
        dropdownList.value = Mechanic.difficulty - 1;
        difficulty = dropdownList.value + 1;
    }

    void Update()
    {
        // The early return while the selection matches the cached value prevents a reload every
        // frame. For example, picking Hard gives 1 + 1 = 2, which differs from 1, so one reload
        // runs.
        if (dropdownList.value + 1 == difficulty) return;
        difficulty = dropdownList.value + 1;
       if (dropdownList.value == 0){
                GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                Mechanic.diamond = 0;
                questLog.input = string.Empty;
                Gate.checkWin = false;
                movement.Movement = new List<KeyCode>();
                trigger.theMovement = new List<KeyCode>();
                Mechanic.Movement = new List<KeyCode>();
                movement.difficulty = 1;
                trigger.difficulty = 1;
                Mechanic.difficulty = 1;
                Mechanic.isClose = false;
                Mechanic.key = "y";
                Gate.key = "y";
                SceneManager.LoadScene("Will I Ever Get Laid");
            }
            else{
                GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                Mechanic.diamond = 0;
                questLog.input = string.Empty;
                Gate.checkWin = false;
                movement.Movement = new List<KeyCode>();
                trigger.theMovement = new List<KeyCode>();
                Mechanic.Movement = new List<KeyCode>();
                movement.difficulty = 2;
                trigger.difficulty = 2;
                Mechanic.difficulty = 2;
                Mechanic.key = "n";
                Gate.key = "n";
                Mechanic.isClose = true;
                SceneManager.LoadScene("Will I Ever Get Laid");
        }
    }

    void populate()
    {
        List<string> options = new List<string>();
        options.Add("Easy");
        options.Add("Hard");

        dropdownList.AddOptions(options);

    }
}
