/*
 * Each frame lights one score icon per diamond count, matched by object name, and lights the key
 * icon once the key is held on hard.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
    public Renderer rend;
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        // Icons are switched on when the count equals their number and are never switched off
        // here, so icons shown earlier stay lit.
        if(Mechanic.diamond == 1)
        {
            if(gameObject.name == "ScoreDiamond")
            {
                rend.enabled = true;
            }
        }
        
        if(Mechanic.diamond == 2)
        {
            if(gameObject.name == "ScoreDiamond1")
            {
                rend.enabled = true;
            }
        }
        
        if(Mechanic.diamond == 3)
        {
            if(gameObject.name == "ScoreDiamond2")
            {
                rend.enabled = true;
            }
        }

        // On difficulty 1 the key is "y" from the start, so this check keeps the key icon hidden
        // there.
        if (Mechanic.key == "y" && Mechanic.difficulty > 1){
            if (gameObject.name == "ScoreKey"){
                rend.enabled = true;
            }
        }
        
    }
}
