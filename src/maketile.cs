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
        // One tile per row and column pair, so rows times columns instances, e.g. 3 by 4 gives 12;
        // zero in either gives none.
        cells = new GameObject[rows, columns];
        var _rows = default(int);
        var _columns = default(int);
        for (_rows = 0; (_rows < rows); _rows++)
            for (_columns = 0; (_columns < columns); _columns++)
            {
                // Every tile spawns at the origin, so all of them overlap until something moves
                // them.
                cells[_rows, _columns] = Instantiate(prefab, new Vector3((float)0, (float)0, (float)0), Quaternion.identity);
                cells[_rows, _columns].GetComponent<Renderer>().material.color = Color.red;
            };
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
