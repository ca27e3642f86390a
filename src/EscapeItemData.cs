/*
 * A plain record of one catalogue item: its number, its image names, its texts, and what combining
 * or dismantling it yields.
 */
using UnityEngine;

public class EscapeItemData
{
    //アイテム1件分のデータ。EscapeItem.initialSetUpが埋める
    public struct itemData
    {
        public int itemNo;
        public string itemImgBox;
        public string itemImgDlg;
        public string exImg;
        public string exImgS;
        public string textJa;
        public string textEn;
        public bool isAbleToCombine;
        /// <summary>
        /// Paired by index: combining with item combineData[k] gives combineResult[k].
        /// </summary>
        public int[] combineData;
        public int[] combineResult;
        public bool isAbleToDismantle;
        public int[] dismantleResult;
    }
}
