/*
 * Links one numbered item box slot to its state, its owning ItemController and its displayed
 * image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBoxController : MonoBehaviour
{
    public int boxNo;

    public ItemBox.iBox i_box;
    public ItemController itembox_root;

    public Image itemImage;
}
