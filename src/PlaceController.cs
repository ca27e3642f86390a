/*
 * A place hides itself at setup, and on StartPlace shows itself and hands its three move targets
 * to the move buttons. A tapped object found among its gimmicks opens the comment area with that
 * gimmick's comment.
 */
using UnityEngine;

public class PlaceController : MonoBehaviour
{
    //移動先の場所番号。-1は移動先なし
    public int leftMovePlaceNo = -1;
    public int centerMovePlaceNo = -1;
    public int rightMovePlaceNo = -1;

    // Each gimmick is paired with the comment at the same index.
    public GameObject[] gimmicks;
    public string[] comments;

    public MoveBtnController moveBtnController;
    public CommentController comController;

    public void InitialSetup()
    {
        gameObject.SetActive(false);
    }

    public void StartPlace()
    {
        gameObject.SetActive(true);
        moveBtnController.setMoveBtns(leftMovePlaceNo, centerMovePlaceNo, rightMovePlaceNo);
    }

    public void EndPlace()
    {
        gameObject.SetActive(false);
    }

    public void doGimmick(GameObject _tapped)
    {
        int index = System.Array.IndexOf(gimmicks, _tapped);
        // A tapped object that is not a gimmick gives -1, and nothing opens.
        if (index >= 0)
        {
            comController.openComArea(comments[index]);
        }
    }
}
