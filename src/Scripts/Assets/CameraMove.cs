/*
 * Follows the player's x and y after each frame's movement, keeping the camera's own z.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public GameObject Player;
    Transform P;
    void Start()
    {
        P = Player.transform;
    }

    void LateUpdate()
    {
        transform.position = new Vector3(P.position.x, P.position.y, transform.position.z);
    }
}
