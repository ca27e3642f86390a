/*
 * Drives the main scene: Awake sets up the camera, every place, the item boxes, the move buttons
 * and the flags, then restores the saved place and opens the tutorial on the first run. Each
 * frame, a press and release on the same 2D collider become a "doGimmick" message to the current
 * place, and other clicks only close the comment and talk areas. The move buttons go through
 * MovePlace, which sends EndPlace to the old place and StartPlace to the new one and saves the
 * place index after each move.
 */
using UnityEngine;

public class GamesceneController : MonoBehaviour
{
    private const string KEY_PLACE = "currentPlace";
    private const string KEY_BOOT = "firstBoot";

    public GameObject[] places;
    private int currentPlace;
    private int isFirstBoot;

    //itemControllerへの参照
    public GameObject itemController;
    public GameObject moveBtnController;
    public TutDlgController tutDlg;

    public CommentController comController;
    public TalkDlgController talkDlgController;
    public GameObject hintDlg;
    public GameObject selectedGameobj;
    public bool isDialogMode;

    //起動時の初期化
    void Awake()
    {
        DisplayController.AdjustCamera();
        itemController = GameObject.Find("ItemBoxes");
        moveBtnController = GameObject.Find("MoveBtn");

        
        for (int i = 0; i < places.Length; i++)
        {
            places[i].SendMessage("InitialSetup");
        }

        itemController.GetComponent<ItemController>().initialSetup();
        moveBtnController.GetComponent<MoveBtnController>().initMoveBtns();

        // Flags load before MovePlace below sends StartPlace to the restored place.
        FlagController.Instance.loadFlag();

        currentPlace = PlayerPrefs.GetInt(KEY_PLACE, 0);
        // isFirstBoot keeps the value read here even after KEY_BOOT is set to 1 below, so Start
        // still sees 0 on the first run.
        isFirstBoot = PlayerPrefs.GetInt(KEY_BOOT, 0);

        comController.closeComArea();
        talkDlgController.closeTalkArea();

        hintDlg.SetActive(false);

        // At startup currentPlace already equals the target, so one place receives EndPlace and
        // then StartPlace; for example, a saved 3 sends both messages to places[3]. The saved
        // index must be within places.
        MovePlace(currentPlace);
        if(isFirstBoot == 0)
        {
            PlayerPrefs.SetInt(KEY_BOOT, 1);
            PlayerPrefs.Save();
            tutDlg.openTutDlg();
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        if (isFirstBoot == 0)
        {
            // Runs only on a run where KEY_BOOT was unset in Awake: it sets flag 60 to 2, saves it
            // and plays the sound.
            FlagController.Instance.saveFlag(60, 2);
            SoundController.Instance.PlaySE("drum-japanese2");
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (!isDialogMode)
        {
            // The press records the object under the pointer. The release below fires a gimmick
            // only if it hits that same object, so dragging from one object to another only closes
            // the dialogs.
            if (Input.GetMouseButtonDown(0))
            {
                var position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                var collider2d = Physics2D.OverlapPoint(position);
                if (collider2d)
                {
                    selectedGameobj = collider2d.transform.gameObject;
                }
                else
                {
                    selectedGameobj = null;
                }
            }

            if (Input.GetMouseButtonUp(0))
            {
                var position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                var collider2d = Physics2D.OverlapPoint(position);
                if (collider2d)
                {
                    var clickedGameobj = collider2d.transform.gameObject;

                    if (selectedGameobj == clickedGameobj)
                    {
                        if (comController.isOpenCalled) { comController.closeComArea(); }
                        if (talkDlgController.isOpenCalled) { talkDlgController.closeTalkArea(); }
                        places[currentPlace].SendMessage("doGimmick", clickedGameobj);
                    }
                    else if (selectedGameobj == null)
                    {
                        if (comController.isOpenCalled) { comController.closeComArea(); }
                        if (talkDlgController.isOpenCalled) { talkDlgController.closeTalkArea(); }

                    }
                    else
                    {
                        if (comController.isOpenCalled) { comController.closeComArea(); }
                        if (talkDlgController.isOpenCalled) { talkDlgController.closeTalkArea(); }
                    }

                }
                else
                {
                    if (comController.isOpenCalled) { comController.closeComArea(); }
                    if (talkDlgController.isOpenCalled) { talkDlgController.closeTalkArea(); }
                }
                // Cleared after every release so that the next click starts without a recorded
                // press.
                selectedGameobj = null;
            }
        }
        else
        {
            // While isDialogMode is true, clicks are ignored and any open comment or talk area is
            // closed on every frame.
            if (comController.isOpenCalled) { comController.closeComArea(); }
            if (talkDlgController.isOpenCalled) { talkDlgController.closeTalkArea(); }
        }
    }

    //move button Gimmics==================================
    public void LeftBtnTapped()
    {
        int nextPlace = moveBtnController.GetComponent<MoveBtnController>().leftMovePlaceNo;
        MovePlace(nextPlace);
    }

    public void CenterBtnTapped()
    {
        int nextPlace = moveBtnController.GetComponent<MoveBtnController>().centerMovePlaceNo;
        MovePlace(nextPlace);
    }

    public void RightBtnTapped()
    {
        int nextPlace = moveBtnController.GetComponent<MoveBtnController>().rightMovePlaceNo;
        MovePlace(nextPlace);
    }

    public void MovePlace(int _nextPlace)
    {
        comController.closeComArea();
        talkDlgController.closeTalkArea();

        moveBtnController.GetComponent<MoveBtnController>().initMoveBtns();

        places[currentPlace].SendMessage("EndPlace");
        places[_nextPlace].SendMessage("StartPlace");
        // currentPlace changes only after both messages, so EndPlace reaches the place being left.
        currentPlace = _nextPlace;
        PlayerPrefs.SetInt(KEY_PLACE, currentPlace);
        PlayerPrefs.Save();
    }

}
