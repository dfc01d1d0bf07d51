/*
 * Finds its icon image by a name path built from this object's name.
 */
using UnityEngine;

public class albumControllerIconSlot : MonoBehaviour
{
    public GameObject icon;
    private void Awake()
    {
        icon = GameObject.Find(gameObject.name + "/image/Image");
    }
}
