/*
 * Holds the tile's clickable child object in Tiles_Click_BTN.
 */
using UnityEngine;
using UnityEngine.UI;

public class roundTilesControllerParent : MonoBehaviour {
    public GameObject Tiles_Click_BTN;
}
