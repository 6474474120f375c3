/*
 * Replays the recorded move list after the player presses Q. trigger enables this component, and
 * each frame it sets the character's Rigidbody2D velocity from trigger.theMovement[i], with i
 * advanced by ChangeDir triggers. Start resets the static key, diamond count and gate state from
 * trigger.difficulty, and enables the three Gate components found by name. Once Gate.checkWin is
 * set, enabling the Reloader restarts the scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class Mechanic : MonoBehaviour
{
    public Transform characterObj;
    public static List<KeyCode> Movement = new List<KeyCode>();
    public static string key;
    public static int diamond;
	/// <summary>
	/// Initialized from movement.difficulty when the class is first used; Start overwrites it with
	/// trigger.difficulty.
	/// </summary>
	public static int difficulty = movement.difficulty;
    public static bool isClose;
    public static int i;
    public Reloader reload;
    public GameObject theGate;
    public GameObject Opened;
    public GameObject Closed;
    private Animator anim;
    
    
    
    
    void Start()
    {
        key = "n";
        diamond = 0;
        isClose = true;
        reload = GetComponent<Reloader>();
		anim = GetComponent<Animator>();
		
        difficulty = trigger.difficulty;
        // Difficulty 1 leaves the gate open, so no key is needed.
        if(difficulty == 1){
            isClose = false;
        }
        else{
            isClose = true;
        }
        

        
        i = 0;

        anim.SetFloat("speed", 3f);

        
        GameObject.Find("theGate").GetComponent<Gate>().enabled = true;
        GameObject.Find("Closed").GetComponent<Gate>().enabled = true;
        GameObject.Find("Opened").GetComponent<Gate>().enabled = true;
    }

    void Update()
    {
        if (i >= trigger.theMovement.Count){
            // past the last planned move: it keeps going as it is
        }
        else if (trigger.theMovement[i] == KeyCode.W){
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 2f);
        }

        else if (trigger.theMovement[i] == KeyCode.S){
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, -2f);
        }

        else if (trigger.theMovement[i] == KeyCode.A){
            GetComponent<Rigidbody2D>().velocity = new Vector2(-2f, 0);
        }

        else if (trigger.theMovement[i] == KeyCode.D){
            GetComponent<Rigidbody2D>().velocity = new Vector2(2f, 0);
        }

        if (Gate.checkWin){
            reload.enabled = true;
        }
    }

}
