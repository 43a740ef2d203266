/*
 * Tracks groups of board cells for up to three inventory items. One second after Start,
 * CheckInventory stores each CellObj whose position appears in positions, positions2 or positions3
 * into the matching inventoryVal array, then sets isSet. CheckInventrory tests each group, and a
 * group whose listed cells all have CellType 1 sends its item off through InventroryObj.MoveTo.
 */
using UnityEngine;

public class InvintoryManager : MonoBehaviour {

    CellObj[] theCellJelly;
    public GameObject inventory1, inventory2, inventory3, inventory4;
    /// <summary>
    /// Six slots per group, filled in the order the cells are found.
    /// </summary>
    public CellObj[] inventoryVal = new CellObj[6];
    public CellObj[] inventoryVal2 = new CellObj[6];
    public CellObj[] inventoryVal3 = new CellObj[6];
    public Vector2[] positions,positions2, positions3;
    /// <summary>
    /// Next free slot in each of the three inventoryVal arrays.
    /// </summary>
    int counterInventory1, countInventory2, countInventory3;
    public bool isSet;
	// Use this for initialization
	void Start () {
        // Calls the private CheckInventory by name, not CheckInventrory, one second after Start.
        Invoke("CheckInventory", 1f);
	
	}
    /// <summary>
    /// Each group is tested even when its item object is unset, but only an assigned item carrying
    /// an InventroryObj is moved.
    /// </summary>
    public void CheckInventrory()
    {
        if (IsCompletedInventory(inventoryVal, positions))
        {
            if (inventory1)
            {
                if (inventory1.GetComponent<InventroryObj>())
                {
                    inventory1.GetComponent<InventroryObj>().MoveTo();
                    Debug.Log("Its Time to Start Fun");
                }
            }
        }
        if (IsCompletedInventory(inventoryVal2, positions2))
        {
            if (inventory2)
            {
                if (inventory2.GetComponent<InventroryObj>())
                {
                    
                    inventory2.GetComponent<InventroryObj>().MoveTo();
                    Debug.Log("Its Time to Start Fun");
                }
            }
        }
        if (IsCompletedInventory(inventoryVal3, positions3))
        {
            if (inventory3)
            {
                if (inventory3.GetComponent<InventroryObj>())
                {

                    inventory3.GetComponent<InventroryObj>().MoveTo();
                    Debug.Log("Its Time to Start Fun");
                }
            }
        }
    }

    /// <summary>
    /// Counts every pair of stored cell and listed position that match with CellType 1, skipping
    /// empty slots. With 4 positions and 4 stored type-1 cells each on one of them, the count is 4
    /// and the result is true. An empty pos array gives true at once.
    /// </summary>
    bool IsCompletedInventory(CellObj[] invent, Vector2[] pos)
    {
        int countOfCompleted = 0;
        bool isCompletedFull = false;
        for(int i=0;i<invent.Length;i++)
        {
            for (int j = 0; j < pos.Length; j++)
            {
            if(invent[i])
                if (invent[i].cell.CellPosition == pos[j] && invent[i].cell.CellType == 1)
                {
                    countOfCompleted++;
                    Debug.Log("Count is "+countOfCompleted);
                }
            }
        }
        Debug.Log(pos.Length);
        if (countOfCompleted >= pos.Length)
        {
            Debug.Log("Its Happing ");
            isCompletedFull = true;
        }
       
        return isCompletedFull;
    }
    void CheckInventory()
    {
        theCellJelly = FindObjectsOfType<CellObj>();
        for (int i = 0; i < theCellJelly.Length; i++)
        {
            for (int j = 0; j < positions.Length; j++)
            {
               // A group is filled only when its item object is assigned.
               if (inventory1)
                {
                    if (theCellJelly[i].cell.CellPosition == positions[j])
                    {
                        inventoryVal[counterInventory1] = theCellJelly[i];
                        Debug.Log("Count is"+counterInventory1);
                        counterInventory1++;
                        Debug.Log("Added");
                    }

                }

                if (inventory2)
                {
                    if (theCellJelly[i].cell.CellPosition == positions2[j])
                    {
                        Debug.Log("Count is" + countInventory2);
                        // Matches past the sixth still raise the count but are not stored.
                        if (countInventory2 < 6)
                        {
                            inventoryVal2[countInventory2] = theCellJelly[i];
                        }
                        countInventory2++;
                        Debug.Log("Added");
                    }
                }
                if (inventory3)
                {
                    if (theCellJelly[i].cell.CellPosition == positions3[j])
                    {
                        inventoryVal3[countInventory3] = theCellJelly[i];
                        countInventory3++;
                        Debug.Log("Added");
                    }
                }

            }
        }
        // Marks that the groups have been filled.
        isSet = true;

    }
	// Update is called once per frame
	void Update () {
	
	}
}
