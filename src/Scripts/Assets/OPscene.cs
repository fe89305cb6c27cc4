/*
 * Button handler that loads the Main scene when it is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OPscene : MonoBehaviour
{
       public void ChangeSceneBtn()
    {
        SceneManager.LoadScene("Main");
    }
}
