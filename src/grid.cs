/*
 * Holds grid dimensions, a cell array and a cell size as inspector fields. When the object starts,
 * it fetches the object's Renderer and prints the center of its world-space bounds.
 */
using System;
using UnityEngine;

[Serializable]
public class GridCell
{
    public Color color;

    public bool filling;

    public GridCell()
    {
        // A new cell starts white, and filling starts false by the bool default.
        color = Color.white;
    }
}

[Serializable]
public class grid : MonoBehaviour
{
    public int width = 20;

    public int height = 20;

    public GridCell[,] cells = null;

    public float cellSize = 1f;

    public Renderer bound;

    public grid()
    {
    }

    public virtual void Start()
    {
        bound = GetComponent<Renderer>();
        var center = bound.bounds.center;
        print(center);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
