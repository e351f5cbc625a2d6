/*
 * Makes this object draggable with the mouse and runs a staged sequence in which dropping it onto
 * tagged objects counts hits toward each stage's goal. OnMouseDown hides the first child and
 * records the object's screen depth, and OnMouseDrag uses that depth to place the object under the
 * cursor. OnTriggerEnter2D runs the branch whose tag matches and whose stage equals etapa, marks
 * the touched object as used, and increments cosuri. At the goal a coin may be awarded, the next
 * objects are shown and the current ones hidden; stage 5 loads a scene instead.
 */
using UnityEngine;

public class MakeUpE1 : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Selects which single branch of OnTriggerEnter2D can fire for this instance; values 0 to 5
    /// are handled, and any other value makes every collision do nothing.
    /// </summary>
    public int etapa;
    /// <summary>
    /// Hit counter shared by all branches and never reset here. The goals are checked with ==, so a
    /// stage completes once, on the hit that brings the count exactly to the goal, counted from the
    /// Inspector value.
    /// </summary>
    public int cosuri;
    public int ruj;
    /// <summary>
    /// On completion every entry is activated and every entry of current is deactivated; an empty
    /// array skips its step.
    /// </summary>
    public GameObject [] next;
    public GameObject [] current;
    public bool cantMove;
    /// <summary>
    /// Stage 1 needs at least two entries: index 1 is shown on each hit and index 0 is restored
    /// afterwards.
    /// </summary>
    public Sprite [] Faces;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown()
    {
        // One flag blocks both the press setup and the drag.
        if(cantMove == false){
        // Needs at least one child; it is hidden each time a grab starts.
        transform.GetChild(0).gameObject.SetActive(false);
        // The screen-space z is the distance from the camera, reused by the drag so the cursor is
        // converted at the same depth.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));}
    }
    
    void OnMouseDrag()
    {
        if (cantMove == false)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
            // Depth is forced to -10 whatever the converted point's z was.
            curPosition.z = -10.0f;
            transform.position = curPosition;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // The Used flag lets each touched object count only once, even if its collider fires
        // again.
        if (col.gameObject.tag == "cos" && etapa == 0 && col.gameObject.GetComponent<Used>().used == false)
        {
            col.gameObject.GetComponent<Used>().used = true;
            col.gameObject.GetComponent<CircleCollider2D>().isTrigger = false;
            col.gameObject.SetActive(false);
            cosuri++;
            if (cosuri == 3)
            {
                // Integer Random.Range excludes its upper bound, so it returns 0 or 1 and the coin
                // comes with a one-in-two chance; refreshCoins runs either way.
                if (Random.Range(0, 2) == 0)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
                }
                Camera.main.GetComponent<SelectLevel>().refreshCoins();
                for (int i = 0; i < next.Length; i++)
                {
                    next[i].SetActive(true);
                }
                for (int i = 0; i < current.Length; i++)
                {
                    current[i].SetActive(false);
                }
            }
        }


        if (col.gameObject.tag == "subcos" && etapa == 1 && col.gameObject.GetComponent<Used>().used == false)
        {
            col.gameObject.GetComponent<Used>().used = true;
            col.gameObject.GetComponent<CircleCollider2D>().isTrigger = false;
            col.gameObject.SetActive(false);
            cosuri++;
            gameObject.GetComponent<SpriteRenderer>().sprite = Faces[1];
            // Each hit shows Faces[1], and after 0.3 seconds switchFacesEtapa2 restores Faces[0];
            // several hits in quick succession each queue their own restore.
            Invoke("switchFacesEtapa2", 0.3f);
            if (cosuri == 9)
            {
                if (Random.Range(0, 2) == 0)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
                }
                Camera.main.GetComponent<SelectLevel>().refreshCoins();
                for (int i = 0; i < next.Length; i++)
                {
                    next[i].SetActive(true);
                }
                for (int i = 0; i < current.Length; i++)
                {
                    current[i].SetActive(false);
                }
            }
        }


        if (col.gameObject.tag == "spranceana" && etapa == 2 && col.gameObject.GetComponent<Used>().used == false)
        {
            col.gameObject.GetComponent<Used>().used = true;
            col.gameObject.GetComponent<CircleCollider2D>().isTrigger = false;
            col.gameObject.SetActive(false);
            cosuri++;
            if (cosuri == 3)
            {
                if (Random.Range(0, 2) == 0)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
                }
                Camera.main.GetComponent<SelectLevel>().refreshCoins();
                for (int i = 0; i < next.Length; i++)
                {
                    next[i].SetActive(true);
                }
                for (int i = 0; i < current.Length; i++)
                {
                    current[i].SetActive(false);
                }
            }
        }

        if (col.gameObject.tag == "spranceana2" && etapa == 3 && col.gameObject.GetComponent<Used>().used == false)
        {
            // This object stays active, but it can no longer be grabbed and is snapped to its own
            // MoveTo, so only the Used flag stops a second count.
            col.gameObject.GetComponent<MoveObjectByClick>().cantGrab = true;
            col.gameObject.GetComponent<Used>().used = true;
            col.gameObject.GetComponent<CircleCollider2D>().isTrigger = false;
            cosuri++;
            col.gameObject.transform.position = col.gameObject.GetComponent<MoveObjectByClick>().MoveTo;
            if (cosuri == 5)
            {
                if (Random.Range(0, 2) == 0)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
                }
                Camera.main.GetComponent<SelectLevel>().refreshCoins();
                for (int i = 0; i < next.Length; i++)
                {
                    next[i].SetActive(true);
                }
                for (int i = 0; i < current.Length; i++)
                {
                    current[i].SetActive(false);
                }
            }
        }


        if (col.gameObject.tag == "machiaj" && etapa == 4 && col.gameObject.GetComponent<Used>().used == false)
        {
            col.gameObject.GetComponent<Used>().used = true;
            col.gameObject.GetComponent<CircleCollider2D>().isTrigger = false;
            col.gameObject.SetActive(false);
            cosuri++;
            if (cosuri == 2)
            {
                if (Random.Range(0, 2) == 0)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
                }
                Camera.main.GetComponent<SelectLevel>().refreshCoins();
                for (int i = 0; i < next.Length; i++)
                {
                    next[i].SetActive(true);
                }
                for (int i = 0; i < current.Length; i++)
                {
                    current[i].SetActive(false);
                }
            }
        }

        // This branch reads no Used flag and consumes nothing, so each entry of a "gene" collider
        // counts, including repeat entries by the same object.
        if (col.gameObject.tag == "gene" && etapa == 5)
        {
            cosuri++;
            if (cosuri == 5)
            {
                if (Random.Range(0, 2) == 0)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
                }
                Camera.main.GetComponent<SelectLevel>().refreshCoins();
                // The last stage ends the sequence by loading a scene by name rather than toggling
                // next and current.
                Application.LoadLevel("PuppyDress");
            }
        }
    }
    /// <summary>
    /// Called by name through Invoke, so the string in the stage 1 branch must match this method's
    /// name.
    /// </summary>
    public void switchFacesEtapa2() { gameObject.GetComponent<SpriteRenderer>().sprite = Faces[0];
    }
}
