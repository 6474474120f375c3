/*
 * Draws text each frame: the object named keyLog shows the recorded move words, and any other
 * shows the quest log with the diamond count out of three.
 */
using UnityEngine;

public class questLog : MonoBehaviour
{
    public TextMesh quest;
    public TextMesh key;
    public static string mainQuest = "Get the key (if needed) and\nget out of here";
    public static string optQuest;
    public static string input = string.Empty;
    void Start()
    {
        quest = GetComponent<TextMesh>();
        // Both fields read the same TextMesh; the object name decides which one is written.
        key = GetComponent<TextMesh>();
        
    }

    void Update()
    {
        if (gameObject.name == "keyLog")
        {
            key.text = input;
        }
        else{
            optQuest = "[Optional] Also try\nto get as many\ndiamonds as possible.\n (" + Mechanic.diamond + "/3)";
            quest.text = "QUESTLOG" + "\n" + mainQuest + "\n" + optQuest + "\n";
        
        }
       
    }
}
