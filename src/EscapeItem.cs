/*
 * Builds a fixed table of 34 item definitions, indexed by item number, that other code reads for
 * each item's images, Japanese and English names, and combine and dismantle rules. initialSetUp
 * fills every entry from 0 to 33 and must run before the table is read; until then the entries
 * hold only their default values. Combining is stored as two parallel arrays on each item, so
 * partner combineData[k] yields combineResult[k]. Dismantling lists the items that one entry
 * breaks into. Image fields hold path strings, and a null extra-image path marks an item without
 * that image.
 */
using UnityEngine;

public class EscapeItem : MonoBehaviour
{

    /// <summary>
    /// Entry i is written with itemNo i, so itemInfo[n] is item n. As a public MonoBehaviour field
    /// it is serialized, and an Inspector value replaces this initializer; initialSetUp writes
    /// indices up to 33, so the array needs at least 34 elements or those writes throw
    /// IndexOutOfRangeException.
    /// </summary>
    public EscapeItemData.itemData[] itemInfo = new EscapeItemData.itemData[34];

    /// <summary>
    /// Writes the entries in item-number order. Entries whose isAbleToCombine is false never get
    /// combineData or combineResult assigned here, and entries whose isAbleToDismantle is false
    /// never get dismantleResult, so readers should check the flag before touching those arrays.
    /// </summary>
    public void initialSetUp()
    {
        // Each path is a folder prefix plus "item" plus the item number: item 0 uses
        // items/forItembox/item0 for the box image and items/forDlg/item0 for the dialog image. A
        // new item needs a path with its own number in each field.
        itemInfo[0].itemNo = 0;
        itemInfo[0].itemImgBox = "items/forItembox/item0";
        itemInfo[0].itemImgDlg = "items/forDlg/item0";
        // Item 0 is the only entry with both extra images set: exImg points into forDlgEx and
        // exImgS into forItemboxEx.
        itemInfo[0].exImg = "items/forDlgEx/item0";
        itemInfo[0].exImgS = "items/forItemboxEx/item0";
        itemInfo[0].textJa = "扇子";
        itemInfo[0].textEn = "A folding fan";
        itemInfo[0].isAbleToCombine = false;
        itemInfo[0].isAbleToDismantle = false;

        itemInfo[1].itemNo = 1;
        itemInfo[1].itemImgBox = "items/forItembox/item1";
        itemInfo[1].itemImgDlg = "items/forDlg/item1";
        // Null here means the item has no extra dialog image or extra item box image; most entries
        // use null for both.
        itemInfo[1].exImg = null;
        itemInfo[1].exImgS = null;
        itemInfo[1].textJa = "赤い牛の頭";
        itemInfo[1].textEn = "A part of red cow";
        itemInfo[1].isAbleToCombine = false;
        itemInfo[1].isAbleToDismantle = false;

        itemInfo[2].itemNo = 2;
        itemInfo[2].itemImgBox = "items/forItembox/item2";
        itemInfo[2].itemImgDlg = "items/forDlg/item2";
        itemInfo[2].exImg = null;
        itemInfo[2].exImgS = null;
        itemInfo[2].textJa = "青い牛の頭";
        itemInfo[2].textEn = "A part of blue cow";
        itemInfo[2].isAbleToCombine = false;
        itemInfo[2].isAbleToDismantle = false;

        itemInfo[3].itemNo = 3;
        itemInfo[3].itemImgBox = "items/forItembox/item3";
        itemInfo[3].itemImgDlg = "items/forDlg/item3";
        itemInfo[3].exImg = null;
        itemInfo[3].exImgS = null;
        itemInfo[3].textJa = "鉢の鍵";
        itemInfo[3].textEn = "A key(bowl mark)";
        itemInfo[3].isAbleToCombine = false;
        itemInfo[3].isAbleToDismantle = false;

        itemInfo[4].itemNo = 4;
        itemInfo[4].itemImgBox = "items/forItembox/item4";
        itemInfo[4].itemImgDlg = "items/forDlg/item4";
        itemInfo[4].exImg = null;
        itemInfo[4].exImgS = null;
        itemInfo[4].textJa = "糸切ばさみ";
        itemInfo[4].textEn = "A scissors";
        itemInfo[4].isAbleToCombine = false;
        itemInfo[4].isAbleToDismantle = false;

        itemInfo[5].itemNo = 5;
        itemInfo[5].itemImgBox = "items/forItembox/item5";
        itemInfo[5].itemImgDlg = "items/forDlg/item5";
        itemInfo[5].exImg = null;
        itemInfo[5].exImgS = null;
        itemInfo[5].textJa = "矢";
        itemInfo[5].textEn = "An arrow";
        // Recipes are two parallel arrays: combining item 5 with item 8 gives item 9. The same
        // pair also appears on item 8, with partner 5 and result 9, so the outcome is the same
        // whichever of the two items is used first.
        itemInfo[5].isAbleToCombine = true;
        itemInfo[5].combineData = new int[] { 8 };
        itemInfo[5].combineResult = new int[] { 9 };
        itemInfo[5].isAbleToDismantle = false;

        itemInfo[6].itemNo = 6;
        itemInfo[6].itemImgBox = "items/forItembox/item6";
        itemInfo[6].itemImgDlg = "items/forDlg/item6";
        itemInfo[6].exImg = null;
        itemInfo[6].exImgS = null;
        itemInfo[6].textJa = "弦";
        itemInfo[6].textEn = "A string";
        itemInfo[6].isAbleToCombine = true;
        // Items 6 and 7 list each other as partners, both with result 8, so either order yields
        // item 8. Item 8 then combines with item 5 into item 9, which gives the chain 6 + 7 → 8,
        // then 8 + 5 → 9.
        itemInfo[6].combineData = new int[] { 7 };
        itemInfo[6].combineResult = new int[] { 8 };
        itemInfo[6].isAbleToDismantle = false;

        itemInfo[7].itemNo = 7;
        itemInfo[7].itemImgBox = "items/forItembox/item7";
        itemInfo[7].itemImgDlg = "items/forDlg/item7";
        itemInfo[7].exImg = null;
        itemInfo[7].exImgS = null;
        itemInfo[7].textJa = "弓";
        itemInfo[7].textEn = "A part of bow";
        itemInfo[7].isAbleToCombine = true;
        itemInfo[7].combineData = new int[] { 6 };
        itemInfo[7].combineResult = new int[] { 8 };
        itemInfo[7].isAbleToDismantle = false;

        itemInfo[8].itemNo = 8;
        itemInfo[8].itemImgBox = "items/forItembox/item8";
        itemInfo[8].itemImgDlg = "items/forDlg/item8";
        itemInfo[8].exImg = null;
        itemInfo[8].exImgS = null;
        itemInfo[8].textJa = "弦を張った弓";
        itemInfo[8].textEn = "A bow";
        itemInfo[8].isAbleToCombine = true;
        itemInfo[8].combineData = new int[] { 5 };
        itemInfo[8].combineResult = new int[] { 9 };
        itemInfo[8].isAbleToDismantle = false;

        itemInfo[9].itemNo = 9;
        itemInfo[9].itemImgBox = "items/forItembox/item9";
        itemInfo[9].itemImgDlg = "items/forDlg/item9";
        itemInfo[9].exImg = null;
        itemInfo[9].exImgS = null;
        itemInfo[9].textJa = "弓矢";
        itemInfo[9].textEn = "A bow and arrow";
        // Item 9 ends that chain: it has no combine or dismantle rule of its own.
        itemInfo[9].isAbleToCombine = false;
        itemInfo[9].isAbleToDismantle = false;

        itemInfo[10].itemNo = 10;
        itemInfo[10].itemImgBox = "items/forItembox/item10";
        itemInfo[10].itemImgDlg = "items/forDlg/item10";
        itemInfo[10].exImg = null;
        itemInfo[10].exImgS = null;
        itemInfo[10].textJa = "枝の鍵";
        itemInfo[10].textEn = "A key(branch mark)";
        itemInfo[10].isAbleToCombine = false;
        itemInfo[10].isAbleToDismantle = false;

        itemInfo[11].itemNo = 11;
        itemInfo[11].itemImgBox = "items/forItembox/item11";
        itemInfo[11].itemImgDlg = "items/forDlg/item11";
        itemInfo[11].exImg = null;
        itemInfo[11].exImgS = null;
        itemInfo[11].textJa = "台所の鍵";
        itemInfo[11].textEn = "A key for kitchen";
        itemInfo[11].isAbleToCombine = false;
        itemInfo[11].isAbleToDismantle = false;

        itemInfo[12].itemNo = 12;
        itemInfo[12].itemImgBox = "items/forItembox/item12";
        itemInfo[12].itemImgDlg = "items/forDlg/item12";
        // Item 12 sets only exImg; its exImgS stays null, unlike item 0, which has both.
        itemInfo[12].exImg = "items/forDlgEx/item12";
        itemInfo[12].exImgS = null;
        itemInfo[12].textJa = "串団子";
        itemInfo[12].textEn = "Skewered dumpligs";
        itemInfo[12].isAbleToCombine = false;
        // Dismantling turns item 12 into items 13 and 14, in that order. Neither result has a
        // combine rule and no entry lists 12 as a result, so nothing in this table rebuilds item
        // 12.
        itemInfo[12].isAbleToDismantle = true;
        itemInfo[12].dismantleResult = new int[] { 13, 14 };

        itemInfo[13].itemNo = 13;
        itemInfo[13].itemImgBox = "items/forItembox/item13";
        itemInfo[13].itemImgDlg = "items/forDlg/item13";
        itemInfo[13].exImg = null;
        itemInfo[13].exImgS = null;
        itemInfo[13].textJa = "串";
        itemInfo[13].textEn = "A skewer";
        itemInfo[13].isAbleToCombine = false;
        itemInfo[13].isAbleToDismantle = false;

        itemInfo[14].itemNo = 14;
        itemInfo[14].itemImgBox = "items/forItembox/item14";
        itemInfo[14].itemImgDlg = "items/forDlg/item14";
        itemInfo[14].exImg = null;
        itemInfo[14].exImgS = null;
        itemInfo[14].textJa = "三つのお団子";
        itemInfo[14].textEn = "Three of dumpling";
        itemInfo[14].isAbleToCombine = false;
        itemInfo[14].isAbleToDismantle = false;

        itemInfo[15].itemNo = 15;
        itemInfo[15].itemImgBox = "items/forItembox/item15";
        itemInfo[15].itemImgDlg = "items/forDlg/item15";
        itemInfo[15].exImg = null;
        itemInfo[15].exImgS = null;
        itemInfo[15].textJa = "やかんの取っ手";
        itemInfo[15].textEn = "A handle of the kettle";
        itemInfo[15].isAbleToCombine = false;
        itemInfo[15].isAbleToDismantle = false;

        itemInfo[16].itemNo = 16;
        itemInfo[16].itemImgBox = "items/forItembox/item16";
        itemInfo[16].itemImgDlg = "items/forDlg/item16";
        itemInfo[16].exImg = null;
        itemInfo[16].exImgS = null;
        itemInfo[16].textJa = "お湯が入ったやかん";
        itemInfo[16].textEn = "Hot water in a kettle";
        itemInfo[16].isAbleToCombine = false;
        itemInfo[16].isAbleToDismantle = false;

        itemInfo[17].itemNo = 17;
        itemInfo[17].itemImgBox = "items/forItembox/item17";
        itemInfo[17].itemImgDlg = "items/forDlg/item17";
        itemInfo[17].exImg = null;
        itemInfo[17].exImgS = null;
        itemInfo[17].textJa = "布の鍵";
        itemInfo[17].textEn = "A key(cloth mark)";
        itemInfo[17].isAbleToCombine = false;
        itemInfo[17].isAbleToDismantle = false;

        itemInfo[18].itemNo = 18;
        itemInfo[18].itemImgBox = "items/forItembox/item18";
        itemInfo[18].itemImgDlg = "items/forDlg/item18";
        itemInfo[18].exImg = null;
        itemInfo[18].exImgS = null;
        itemInfo[18].textJa = "木の棒";
        itemInfo[18].textEn = "A wooden stick";
        // Item 18 has two recipes, matched by position: combineData[0] = 33 pairs with
        // combineResult[0] = 19, and combineData[1] = 32 pairs with combineResult[1] = 27.
        // Reordering one array without the other would swap the results, so the two arrays must
        // stay in step. Items 33 and 32 carry the mirror entries, with 18 as their partner.
        itemInfo[18].isAbleToCombine = true;
        itemInfo[18].combineData = new int[] { 33, 32 };
        itemInfo[18].combineResult = new int[] { 19, 27 };
        itemInfo[18].isAbleToDismantle = false;

        itemInfo[19].itemNo = 19;
        itemInfo[19].itemImgBox = "items/forItembox/item19";
        itemInfo[19].itemImgDlg = "items/forDlg/item19";
        // Item 19 is one of three entries with an extra dialog image, alongside items 0 and 12.
        itemInfo[19].exImg = "items/forDlgEx/item19";
        itemInfo[19].exImgS = null;
        itemInfo[19].textJa = "木槌";
        itemInfo[19].textEn = "A wooden hammer";
        itemInfo[19].isAbleToCombine = false;
        // Dismantling item 19 gives items 18 and 33. That is the same pair that combines into 19,
        // so the wooden hammer can be taken apart and rebuilt.
        itemInfo[19].isAbleToDismantle = true;
        itemInfo[19].dismantleResult = new int[] { 18, 33 };

        itemInfo[20].itemNo = 20;
        itemInfo[20].itemImgBox = "items/forItembox/item20";
        itemInfo[20].itemImgDlg = "items/forDlg/item20";
        itemInfo[20].exImg = null;
        itemInfo[20].exImgS = null;
        itemInfo[20].textJa = "水の入ったやかん";
        itemInfo[20].textEn = "Cold water in a kettle";
        itemInfo[20].isAbleToCombine = false;
        itemInfo[20].isAbleToDismantle = false;

        itemInfo[21].itemNo = 21;
        itemInfo[21].itemImgBox = "items/forItembox/item21";
        itemInfo[21].itemImgDlg = "items/forDlg/item21";
        itemInfo[21].exImg = null;
        itemInfo[21].exImgS = null;
        itemInfo[21].textJa = "貝の鍵";
        itemInfo[21].textEn = "A key(shellfish mark)";
        itemInfo[21].isAbleToCombine = false;
        itemInfo[21].isAbleToDismantle = false;

        itemInfo[22].itemNo = 22;
        itemInfo[22].itemImgBox = "items/forItembox/item22";
        itemInfo[22].itemImgDlg = "items/forDlg/item22";
        itemInfo[22].exImg = null;
        itemInfo[22].exImgS = null;
        itemInfo[22].textJa = "小さな鍵";
        itemInfo[22].textEn = "A small key";
        itemInfo[22].isAbleToCombine = false;
        itemInfo[22].isAbleToDismantle = false;

        itemInfo[23].itemNo = 23;
        itemInfo[23].itemImgBox = "items/forItembox/item23";
        itemInfo[23].itemImgDlg = "items/forDlg/item23";
        itemInfo[23].exImg = null;
        itemInfo[23].exImgS = null;
        itemInfo[23].textJa = "何かの種";
        itemInfo[23].textEn = "A seed";
        itemInfo[23].isAbleToCombine = false;
        itemInfo[23].isAbleToDismantle = false;

        itemInfo[24].itemNo = 24;
        itemInfo[24].itemImgBox = "items/forItembox/item24";
        itemInfo[24].itemImgDlg = "items/forDlg/item24";
        itemInfo[24].exImg = null;
        itemInfo[24].exImgS = null;
        itemInfo[24].textJa = "立派な赤カブ";
        itemInfo[24].textEn = "A red beet";
        itemInfo[24].isAbleToCombine = false;
        itemInfo[24].isAbleToDismantle = false;

        itemInfo[25].itemNo = 25;
        itemInfo[25].itemImgBox = "items/forItembox/item25";
        itemInfo[25].itemImgDlg = "items/forDlg/item25";
        itemInfo[25].exImg = null;
        itemInfo[25].exImgS = null;
        itemInfo[25].textJa = "玉の鍵";
        itemInfo[25].textEn = "A key(ball mark)";
        itemInfo[25].isAbleToCombine = false;
        itemInfo[25].isAbleToDismantle = false;

        itemInfo[26].itemNo = 26;
        itemInfo[26].itemImgBox = "items/forItembox/item26";
        itemInfo[26].itemImgDlg = "items/forDlg/item26";
        itemInfo[26].exImg = null;
        itemInfo[26].exImgS = null;
        itemInfo[26].textJa = "黒い玉";
        itemInfo[26].textEn = "A black ball";
        itemInfo[26].isAbleToCombine = false;
        itemInfo[26].isAbleToDismantle = false;

        itemInfo[27].itemNo = 27;
        itemInfo[27].itemImgBox = "items/forItembox/item27";
        itemInfo[27].itemImgDlg = "items/forDlg/item27";
        itemInfo[27].exImg = null;
        itemInfo[27].exImgS = null;
        itemInfo[27].textJa = "斧";
        itemInfo[27].textEn = "An axe";
        // In this table, item 27 is produced only by combining 18 with 32, and it has no rules of
        // its own.
        itemInfo[27].isAbleToCombine = false;
        itemInfo[27].isAbleToDismantle = false;

        itemInfo[28].itemNo = 28;
        itemInfo[28].itemImgBox = "items/forItembox/item28";
        itemInfo[28].itemImgDlg = "items/forDlg/item28";
        itemInfo[28].exImg = null;
        itemInfo[28].exImgS = null;
        itemInfo[28].textJa = "天狗のウチワ";
        itemInfo[28].textEn = "A Tengu's fan";
        itemInfo[28].isAbleToCombine = false;
        itemInfo[28].isAbleToDismantle = false;

        itemInfo[29].itemNo = 29;
        itemInfo[29].itemImgBox = "items/forItembox/item29";
        itemInfo[29].itemImgDlg = "items/forDlg/item29";
        itemInfo[29].exImg = null;
        itemInfo[29].exImgS = null;
        itemInfo[29].textJa = "空のやかん";
        itemInfo[29].textEn = "An empty kettle";
        itemInfo[29].isAbleToCombine = false;
        itemInfo[29].isAbleToDismantle = false;

        itemInfo[30].itemNo = 30;
        itemInfo[30].itemImgBox = "items/forItembox/item30";
        itemInfo[30].itemImgDlg = "items/forDlg/item30";
        itemInfo[30].exImg = null;
        itemInfo[30].exImgS = null;
        // No combine or dismantle entry in this table produces item 30 or item 31, and neither has
        // rules of its own.
        itemInfo[30].textJa = "二つのお団子";
        itemInfo[30].textEn = "Two of dumpling";
        itemInfo[30].isAbleToCombine = false;
        itemInfo[30].isAbleToDismantle = false;

        itemInfo[31].itemNo = 31;
        itemInfo[31].itemImgBox = "items/forItembox/item31";
        itemInfo[31].itemImgDlg = "items/forDlg/item31";
        itemInfo[31].exImg = null;
        itemInfo[31].exImgS = null;
        itemInfo[31].textJa = "一つのお団子";
        itemInfo[31].textEn = "One of dumpling";
        itemInfo[31].isAbleToCombine = false;
        itemInfo[31].isAbleToDismantle = false;

        itemInfo[32].itemNo = 32;
        itemInfo[32].itemImgBox = "items/forItembox/item32";
        itemInfo[32].itemImgDlg = "items/forDlg/item32";
        itemInfo[32].exImg = null;
        itemInfo[32].exImgS = null;
        itemInfo[32].textJa = "斧の刃";
        itemInfo[32].textEn = "A blade of an axe";
        // Mirrors item 18's second recipe: item 32 with partner 18 gives 27, matching
        // combineData[1] and combineResult[1] on item 18.
        itemInfo[32].isAbleToCombine = true;
        itemInfo[32].combineData = new int[] { 18 };
        itemInfo[32].combineResult = new int[] { 27 };
        itemInfo[32].isAbleToDismantle = false;

        itemInfo[33].itemNo = 33;
        itemInfo[33].itemImgBox = "items/forItembox/item33";
        itemInfo[33].itemImgDlg = "items/forDlg/item33";
        itemInfo[33].exImg = null;
        itemInfo[33].exImgS = null;
        itemInfo[33].textJa = "木槌の頭";
        itemInfo[33].textEn = "A part of wooden hammer";
        // Mirrors item 18's first recipe: item 33 with partner 18 gives 19, and item 19 dismantles
        // back into 18 and 33.
        itemInfo[33].isAbleToCombine = true;
        itemInfo[33].combineData = new int[] { 18 };
        itemInfo[33].combineResult = new int[] { 19 };
        itemInfo[33].isAbleToDismantle = false;
    }
}
