/*
 * State of one item box slot: its item number and its possession and selection flags.
 */
using UnityEngine;

public class ItemBox
{
    public struct iBox
    {
        public int itemNo;
        public bool isPossess;
        public bool isSelected;
    }
}
