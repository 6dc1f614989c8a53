/*
 * Moves the object with the arrow keys and records its position each time the held direction
 * changes. It prints the record and clears it when the object enters a 2D trigger tagged home.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class squre : MonoBehaviour
{
    public GameObject square; 

    public string lastKey;

    public string currKey; 

    public float speed = 0.25f;

    public Array array = new Array();

    public squre()
    {
    }

    public virtual void Start()
    {
        currKey = "start";
    }

    public virtual void Update()
    {
        // Only one key acts per frame, checked in the order up, down, left, right, so holding up
        // and left moves only up; each move is 0.5 * speed, which is 0.125 units per frame at the
        // default speed.
        if (Input.GetKey("up"))
        {
            lastKey = "up";
            var position = transform.position;
            position.y += 0.5f * speed;
            transform.position = position;
        }
        else
            if (Input.GetKey("down"))
        {
            lastKey = "down";
            var position = transform.position;
            position.y -= 0.5f * speed;
            transform.position = position;
        }
        else
            if (Input.GetKey("left"))
        {
            lastKey = "left";
            var position = transform.position;
            position.x -= 0.5f * speed;
            transform.position = position;
        }
        else
            if (Input.GetKey("right"))
        {
            lastKey = "right";
            var position = transform.position;
            position.x += 0.5f * speed;
            transform.position = position;
        };
        // lastKey keeps its value while no key is held, so a position is pushed only when a
        // different direction is pressed. On the first frame, lastKey is still null and differs
        // from "start", so the starting position is pushed too.
        if ((lastKey != currKey))
        {
            array.Push(transform.position);
            print(array);
        };
        currKey = lastKey;
    }

    public virtual void OnTriggerEnter2D(Collider2D hit)
    {
        if ((hit.gameObject.tag == "home"))
        {
            print(array);
            // Setting length to 0 empties the array, so recording starts over after each visit to
            // home.
            array.length = 0;
            print(array);
        };
    }

    public virtual void turnCorners()
    {
    }

    public virtual void Main()
    {
    }
}
