/*
 * Each Round object shows its tiles only while its id, set in roundController's Awake, equals the
 * current round. Every frame it also resets their button sprites to the current board's tile back,
 * found through the Main Camera's roundController.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class roundTilesController : MonoBehaviour
{
    public int id;
    public List<GameObject> tiles = new List<GameObject>();
    public void Update()
    {
        //активация и деактивация
        if (id != data_character.id_round_actually)
        {
            OnOffTiles(false);
        }
        else
        {
            OnOffTiles(true);
            ChangeTile();
        }
    }
    public void OnOffTiles(bool Switch)
    {
        foreach (GameObject block in tiles)
        {
            block.SetActive(Switch);
        }
    }
    public void ChangeTile()
    {
        foreach (GameObject block in tiles)
        {
            block.GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<Image>().sprite = GameObject.Find("Main Camera").GetComponent<roundController>().board[data_character.id_board_actually].tiles;
        }
    }
}
