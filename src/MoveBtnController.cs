using UnityEngine;

public class MoveBtnController : MonoBehaviour
{
    public GameObject leftBtn;
    public GameObject centerBtn;
    public GameObject rightBtn;

    //移動先の場所番号。-1は移動先なし
    public int leftMovePlaceNo;
    public int centerMovePlaceNo;
    public int rightMovePlaceNo;

    public void initMoveBtns()
    {
        setMoveBtns(-1, -1, -1);
    }

    // A place sets its own targets when it starts; only the buttons that have one are shown.
    public void setMoveBtns(int _left, int _center, int _right)
    {
        leftMovePlaceNo = _left;
        centerMovePlaceNo = _center;
        rightMovePlaceNo = _right;
        leftBtn.SetActive(_left >= 0);
        centerBtn.SetActive(_center >= 0);
        rightBtn.SetActive(_right >= 0);
    }
}
