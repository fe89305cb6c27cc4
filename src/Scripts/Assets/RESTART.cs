/*
 * Button handler that returns to the OP scene when it is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RESTART : MonoBehaviour
{
       public void ChangeSceneBtn()
    {
        SceneManager.LoadScene("OP");
    }
}
