/*
 * Each frame, moves this object toward the object tagged Player at moveSpeed units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class pathfinding : MonoBehaviour
{
    public Transform target;

    public int moveSpeed = 2;

    public Transform myTransform; 

    public pathfinding()
    {
    }

    public virtual void Awake()
    {
        // The transform is cached in Awake, so it is set before Start and Update use it.
        myTransform = transform;
    }

    public virtual void Start()
    {
        target = GameObject.FindWithTag("Player").transform;
    }

    public virtual void Update()
    {
        var distance = Vector3.Distance(myTransform.position, target.position);
        // Scaling by Time.deltaTime makes the speed independent of frame rate; at 60 fps, step is
        // about 0.033 units, and MoveTowards stops at the target instead of passing it.
        var step = moveSpeed * Time.deltaTime;
        myTransform.position = Vector3.MoveTowards(myTransform.position, target.position, step);
    }

    public virtual void Main()
    {
    }
}
