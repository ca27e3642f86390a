/*
 * Closes the talk area, hiding its object and clearing isOpenCalled.
 */
using UnityEngine;

public class TalkDlgController : MonoBehaviour
{
    public bool isOpenCalled;

    public void closeTalkArea()
    {
        gameObject.SetActive(false);
        isOpenCalled = false;
    }
}
