/*
 * Keeps 200 integer flags indexed by place number and persists them in PlayerPrefs as a single
 * comma-separated string. Instance finds and caches the scene's FlagController, and loadFlag
 * should run before any flag is read.
 */
using UnityEngine;

public class FlagController : MonoBehaviour
{
    //保存キー
    private const string KEY_FLAG = "placeFlag";

    //自身のインスタンス
    protected static FlagController mInstance;

    public int[] flagNo = new int[200];

	private FlagController()
    {

    }

    //自身のインスタンスへのアクセスを提供
    public static FlagController Instance
    {
        get
        {
            // Searches the scene only while no instance is cached. If none is found, it logs and
            // returns null.
            if(mInstance == null)
            {
                //mInstanceがnullならSceneから自身を探す
                mInstance = (FlagController)FindObjectOfType(typeof(FlagController));
                //それでもFlagControllerがないと初期化がうまく行っていないと思われる
                if(mInstance == null)
                {
                    Debug.Log("Flag err");
                }
            }
            return mInstance;
        }
    }

    public void loadFlag()
    {
        // The fallback string is built from the current array, so with no saved key every flag
        // parses back unchanged; for example, an untouched array stays all zeros.
        string saveStr = string.Empty;

        for (int i = 0; i < flagNo.Length; i++)
        {
            saveStr += flagNo[i] + ",";
        }

        //保存データがあれば、呼び出す
        string listStr = PlayerPrefs.GetString(KEY_FLAG, saveStr);

        // RemoveEmptyEntries drops the empty piece after the trailing comma. The saved list must
        // hold at least flagNo.Length entries, or the indexing below throws.
        string[] inputList = listStr.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < flagNo.Length; i++)
        {
            flagNo[i] = int.Parse(inputList[i]);
        }
    }

    public void saveFlag(int _placeNo, int _flagNo)
    {
        string list = string.Empty;

        // _placeNo must be in the range 0 to 199. Each call rewrites and saves the whole array.
        flagNo[_placeNo] = _flagNo;

        foreach (var item in flagNo)
        {
            list += item + ",";
        }
        PlayerPrefs.SetString(KEY_FLAG, list);
        PlayerPrefs.Save();
    }
}
