/*
 * Shows the given text in the comment area by activating its object; isOpenCalled tracks whether
 * the area is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommentController : MonoBehaviour
{
    public bool isOpenCalled;
    public Text comText;

    public void openComArea(string _text)
    {
        comText.text = _text;
        gameObject.SetActive(true);
        isOpenCalled = true;
    }

    public void closeComArea()
    {
        gameObject.SetActive(false);
        isOpenCalled = false;
    }
}
