/*
 * Lets the object be dragged with the mouse unless cantGrab is set. While run is true, it also
 * shuttles the object between its starting position and MoveTo. Start captures iniPos, and Update
 * moves toward MoveTo while direction is 0, then mirrors the sprite and heads back.
 */
using UnityEngine;

public class MoveObjectByClick : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 MoveTo;
    public Vector3 iniPos;
    /// <summary>
    /// MakeUpE1 sets this when it consumes the object in its stage 3, after which presses and drags
    /// are ignored.
    /// </summary>
    public bool cantGrab;
    public bool run;
    public int direction;
    // Use this for initialization
    void Start()
    {
        iniPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (run == true)
        {
            if (direction == 0) {
                // The speed is re-rolled every frame as an integer from 5 to 9 units per second;
                // at 60 frames per second that is a step of about 0.08 to 0.15.
                transform.position = Vector3.MoveTowards(transform.position, MoveTo, Time.deltaTime * Random.Range(5, 10));
            }
            
            // MoveTowards lands exactly on its target, so this exact equality check is reached. A
            // negative x scale mirrors the sprite for the return leg.
            if (transform.position == MoveTo)
            {
                transform.localScale = new Vector3(-1.551238f, 1.551238f, 2);
                direction = 1;
            }
            if (direction == 1)
            {
                transform.position = Vector3.MoveTowards(transform.position, iniPos, Time.deltaTime * Random.Range(5, 10));
            }
            if (transform.position == iniPos)
            {
                transform.localScale = new Vector3(1.551238f, 1.551238f, 2);
                direction = 0;
            }
        }
    }

    void OnMouseDown()
    {
        if (cantGrab == false)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        }
    }

    void OnMouseDrag()
    {
        if (cantGrab == false)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
            // The dragged object is kept at depth -9 whatever the converted point's z was.
            curPosition.z = -9.0f;
            transform.position = curPosition;
        }
    }
}
