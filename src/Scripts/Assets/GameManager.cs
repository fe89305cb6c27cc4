/*
 * Resets the static found-sites counter on load, shows it out of ten each frame, and loads End at
 * ten.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static int Count;

    public Text Counttext;
    
    void Awake()
    {
        Count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Counttext.text = "찾은 관광지 : " + Count + " / 10";

        if(Count == 10)
        {
            SceneManager.LoadScene("End");
        }
    }
}
