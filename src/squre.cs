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
        if (Input.GetKey("up"))
        {
            lastKey = "up";
            // Each frame moves by half of speed, 0.125 units at the default 0.25, with no
            // deltaTime, so speed depends on frame rate.
            var _y = transform.position.y + (0.5f * speed);
            var _position = transform.position;
            var __y = _position.y = _y;
            var __position = transform.position = _position;
        }
        else
            if (Input.GetKey("down"))
        {
            lastKey = "down";
            var _y2 = transform.position.y - (0.5f * speed);
            var _position2 = transform.position;
            var __y2 = _position2.y = _y2;
            var __position2 = transform.position = _position2;
        }
        else
            if (Input.GetKey("left"))
        {
            lastKey = "left";
            var _x = transform.position.x - (0.5f * speed);
            var _position3 = transform.position;
            var __x = _position3.x = _x;
            var __position3 = transform.position = _position3;
        }
        else
            if (Input.GetKey("right"))
        {
            lastKey = "right";
            var _x2 = transform.position.x + (0.5f * speed);
            var _position4 = transform.position;
            var __x2 = _position4.x = _x2;
            var __position4 = transform.position = _position4;
        };
        // A turn is recorded only when the held key differs from the one on the previous frame, so
        // holding a key adds one point, not one per frame.
        if ((lastKey != currKey))
        {
            // The point stored is the position after this frame's step, not where the turn began.
            array.Push(transform.position);
            print(array);
        };
        // With no key held, lastKey keeps its old value, so releasing and pressing the same key
        // again adds no new point.
        currKey = lastKey;
    }

    public virtual void OnTriggerEnter2D(Collider2D hit)
    {
        if ((hit.gameObject.tag == "home"))
        {
            print(array);
            // Setting length to zero empties the recorded turning points once home is reached.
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
