/*
 * When the object starts, creates a rows by columns grid of prefab copies, stores them in cells
 * indexed as [row, column], and tints each one red.
 */
using System;
using UnityEngine;

[Serializable]
public class maketile : MonoBehaviour
{
    public GameObject prefab;

    public GameObject[,] cells = null;

    public int rows;

    public int columns;

    public maketile()
    {
    }

    public virtual void Start()
    {
        cells = new GameObject[rows, columns];
        for (var row = 0; row < rows; row++)
            for (var column = 0; column < columns; column++)
            {
                // Every copy is placed at the world origin with no rotation; if rows or columns is
                // zero, the loops never run and the array stays empty.
                cells[row, column] = Instantiate(prefab, new Vector3(0, 0, 0), Quaternion.identity);
                // Reading material through the Renderer gives each instance its own material, so
                // tinting one does not change the prefab's shared material.
                cells[row, column].GetComponent<Renderer>().material.color = Color.red;
            };
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
