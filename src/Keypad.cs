/*
 * Collects up to four digits from UI buttons via Number, checks them against Answer in Execute,
 * and shows CORRECT or INCORRECT for two seconds before clearing the display and digit count. A
 * correct code opens the door matching whichever keypad flag the player's DectectingCollisions
 * reports.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Keypad : MonoBehaviour
{
    [SerializeField]
    public Text Ans;

    [SerializeField] private GameObject player;
    [SerializeField] private GameObject doorManager;

    public string Answer;
    private string StringAns;

    private int digits;

    public void Number(int number)
    {
        if (digits < 4)
        {
            // StringAns is rebuilt from the display before appending, so it matches what was
            // typed; pressing 1, 2, 3 gives "123".
            StringAns = Ans.text;
            Ans.text += number.ToString();
            StringAns += number.ToString();
            digits +=1;
        }
    }
    public void Execute()
    {
        if(StringAns == Answer)
        {
            StartCoroutine(Correct());
        }
        else
        {
            StartCoroutine(Incorrect());
        }
    }
    
    public void Clear()
    {
        Ans.text = "";
        StringAns = "";
        digits = 0;
    }

    IEnumerator Correct()
    {
        Ans.text = "CORRECT";
        // Door 104 wins if both flags are set; with neither set the code is accepted but no door
        // changes.
        if(player.GetComponent<DectectingCollisions>().keyPad104isActive)
        {
            doorManager.GetComponent<DoorsState>().doorManager["Door 104"] = true;
        }
        else if(player.GetComponent<DectectingCollisions>().keyPad15isActive)
        {
            doorManager.GetComponent<DoorsState>().doorManager["Door 15"] = true;
        }
        yield return new WaitForSeconds(2);
        Ans.text = "";
        digits = 0;
    }
    
    IEnumerator Incorrect()
    {
        Ans.text = "INCORRECT";
        yield return new WaitForSeconds(2);
        Ans.text = "";
        digits = 0;
    }

    public void KeypadClose()
    {
        Ans.text = "";
        StringAns = "";
        digits = 0;
        gameObject.SetActive(false);
    }
}
