using UnityEngine;

public class ItemController : MonoBehaviour
{
    //ItemBoxes配下のアイテムボックス(シーンで設定)
    public ItemBoxController[] itemBoxes;

    public void initialSetup()
    {
        // The catalogue is filled first, since nothing may read itemInfo before it.
        GetComponent<EscapeItem>().initialSetUp();

        for (int i = 0; i < itemBoxes.Length; i++)
        {
            itemBoxes[i].boxNo = i;
            itemBoxes[i].itembox_root = this;
            itemBoxes[i].i_box = new ItemBox.iBox();
            itemBoxes[i].itemImage.sprite = null;
        }
    }
}
