/*
 * Shows or hides the tutorial object and keeps gamesceneController.isDialogMode equal to whether
 * it is open.
 */
using UnityEngine;

public class TutDlgController : MonoBehaviour
{
    public GamesceneController gamesceneController;

    //チュートリアルを開く。開いている間はタップが場所に届かない
    public void openTutDlg()
    {
        gameObject.SetActive(true);
        gamesceneController.isDialogMode = true;
    }

    //閉じるボタンから呼ばれる
    public void closeTutDlg()
    {
        gameObject.SetActive(false);
        gamesceneController.isDialogMode = false;
    }
}
