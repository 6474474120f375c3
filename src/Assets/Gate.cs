/*
 * Gate objects, told apart by GameObject name, choose at scene start which door variant exists and
 * react when the character enters them. Start keeps "Opened" or "Closed" according to
 * Mechanic.isClose, which the reload paths and Item set. Entry into "theGate" checks the shared
 * key string. Entry into "Opened" raises checkWin, which Mechanic.Update polls to enable the
 * Reloader.
 */
using UnityEngine;

public class Gate : MonoBehaviour
{

    public Renderer rend;
    public BoxCollider2D col;
    public static bool checkWin;
    public Reloader reload;
    public static string key;

    void Start()
    {
        reload = GetComponent<Reloader>();
        rend = GetComponent<Renderer>();
        col = GetComponent<BoxCollider2D>();
        // Cleared by every gate's Start so a reloaded scene begins without a win; it is static, so
        // all gates share one value.
        checkWin = false;

        if (!Mechanic.isClose)
        {
            if (gameObject.name == "Closed")
            {
                Destroy(gameObject);
            }
            else if (gameObject.name == "Opened")
            {
                Instantiate(gameObject);
            }
        }
        else if (Mechanic.isClose)
        {
            if (gameObject.name == "Opened")
            {
                Destroy(gameObject);
            }
            else if (gameObject.name == "Closed")
            {
                Instantiate(gameObject);
            }
           
        }


    }

    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only the character hitting the object named theGate is handled here: with key "n"
        // nothing happens, and with "y" the character's Reloader is enabled, whose Start resets
        // state and reloads the scene.
        if (gameObject.name == "theGate" && other.name == "Character")
        {
            if (key == "n")
            {
                return;
            }
            else if (key == "y")
            {
                GameObject.Find("Character").GetComponent<Reloader>().enabled = true;
            }
        }

        if (gameObject.name == "Opened" && other.name == "Character")
        {
            checkWin = true;
        }


    }
}
