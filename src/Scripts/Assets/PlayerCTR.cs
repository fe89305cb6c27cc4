/*
 * Moves the player along the raw horizontal and vertical axes, sets animator direction parameters,
 * and reacts to trigger contacts by name. Touching Pozipan shows its panel. Touching GanGangzi_0
 * to GanGangzi_9 shows the matching panel, hides P_name and adds one to the shared
 * GameManager.Count, once per site, through its check flag. Escape hides every panel and shows
 * P_name again.
 */
using UnityEngine;

public class PlayerCTR : MonoBehaviour
{
    /// <summary>
    /// Units per second, because it is multiplied by Time.deltaTime: at 60 fps, 7 gives about 0.117
    /// units per frame.
    /// </summary>
    public float moveSpeed = 7f;
    public GameObject Pozipan;
    public GameObject P_name;

    public GameObject Start_text;

    public GameObject G_0;
    public GameObject G_1;
    public GameObject G_2;
    public GameObject G_3;
    public GameObject G_4;
    public GameObject G_5;
    public GameObject G_6;
    public GameObject G_7;
    public GameObject G_8;
    public GameObject G_9;


    /// <summary>
    /// These flags start false and are set true on the first contact with each site, so no site
    /// adds to the count twice; nothing in this class clears them.
    /// </summary>
    private bool G_0_Check;
    private bool G_1_Check;
    private bool G_2_Check;
    private bool G_3_Check;
    private bool G_4_Check;
    private bool G_5_Check;
    private bool G_6_Check;
    private bool G_7_Check;
    private bool G_8_Check;
    private bool G_9_Check;

    Animator animator;


    void Awake()
    {
        // An Animator on the same GameObject is required, since Update uses it every frame.
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Zeroing both parameters each frame makes the animator idle when no key is held; the
        // branches below override them while input lasts.
        animator.SetInteger("MoveX", 0);
        animator.SetInteger("MoveY", 0);

        // Any nonzero raw value counts as input, so both directions are handled in one block.
        if (Input.GetAxisRaw("Horizontal") > 0 || Input.GetAxisRaw("Horizontal") < 0)
        {
            // The first movement on either axis hides the start prompt, and nothing here shows it
            // again.
            Start_text.gameObject.SetActive(false);

            if (Input.GetAxisRaw("Horizontal") > 0)
            {
                animator.SetInteger("MoveX", 1);
            }
            else if(Input.GetAxisRaw("Horizontal") < 0)
            {
                animator.SetInteger("MoveX", -1);
            }
            
            // Each axis is translated separately, so a diagonal press moves about 7 × 1.41 ≈ 9.9
            // units per second.
            transform.Translate(new Vector2(Input.GetAxisRaw ("Horizontal") * moveSpeed * Time.deltaTime, 0));
        }

        // Mirrors the horizontal block for the y axis.
        if (Input.GetAxisRaw ("Vertical") > 0 || Input.GetAxisRaw ("Vertical") < 0)
        {
            Start_text.gameObject.SetActive(false);

            if (Input.GetAxisRaw("Vertical") > 0)
            {
                animator.SetInteger("MoveY", 1);
            }
            else if(Input.GetAxisRaw("Vertical") < 0)
            {
                animator.SetInteger("MoveY", -1);
            }
            
            transform.Translate(new Vector2(0 , Input.GetAxisRaw ("Vertical") * moveSpeed * Time.deltaTime));
        }

        // GetKeyDown is true only on the frame the key goes down, so holding Escape repeats
        // nothing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            P_name.gameObject.SetActive(true);
            Pozipan.gameObject.SetActive(false);
            G_0.gameObject.SetActive(false);
            G_1.gameObject.SetActive(false);
            G_2.gameObject.SetActive(false);
            G_3.gameObject.SetActive(false);
            G_4.gameObject.SetActive(false);
            G_5.gameObject.SetActive(false);
            G_6.gameObject.SetActive(false);
            G_7.gameObject.SetActive(false);
            G_8.gameObject.SetActive(false);
            G_9.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sites are matched by GameObject name, so renaming a trigger object in the scene stops it
    /// from being detected.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // Pozipan has no flag, so its panel reopens on every entry and never changes the count.
        if(other.name == "Pozipan")
        {
            Pozipan.gameObject.SetActive(true);
            P_name.gameObject.SetActive(false);
        }

        // A second entry after the flag is set does nothing, not even reopening the panel. The
        // tenth distinct site brings Count to 10, and GameManager then loads End.
        if(other.name =="GanGangzi_0" && G_0_Check == false)
        {
            G_0.gameObject.SetActive(true);
            GameManager.Count++;
            G_0_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_1" && G_1_Check == false)
        {
            G_1.gameObject.SetActive(true);
            GameManager.Count++;
            G_1_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_2" && G_2_Check == false)
        {
            G_2.gameObject.SetActive(true);
            GameManager.Count++;
            G_2_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_3" && G_3_Check == false)
        {
            G_3.gameObject.SetActive(true);
            GameManager.Count++;
            G_3_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_4" && G_4_Check == false)
        {
            G_4.gameObject.SetActive(true);
            GameManager.Count++;
            G_4_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_5" && G_5_Check == false)
        {
            G_5.gameObject.SetActive(true);
            GameManager.Count++;
            G_5_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_6" && G_6_Check == false)
        {
            G_6.gameObject.SetActive(true);
            GameManager.Count++;
            G_6_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_7" && G_7_Check == false)
        {
            G_7.gameObject.SetActive(true);
            GameManager.Count++;
            G_7_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_8" && G_8_Check == false)
        {
            G_8.gameObject.SetActive(true);
            GameManager.Count++;
            G_8_Check = true;
            P_name.gameObject.SetActive(false);
        }
        if(other.name =="GanGangzi_9" && G_9_Check == false)
        {
            G_9.gameObject.SetActive(true);
            GameManager.Count++;
            G_9_Check = true;
            P_name.gameObject.SetActive(false);
        }
    }

}
