/*
 * Holds a fixed list of ten numbers behind a static Instance set in Awake, returning entries as
 * text or the count.
 */
using UnityEngine;

public class ListBank : MonoBehaviour
{
    public static ListBank Instance;
    int[] contents = new int[10] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
    private void Awake()
    {
        Instance = this;
    }
    public string getListContent(int index)
    {
        return contents[index].ToString();
    }
    public int getListLength()
    {
        return contents.Length;
    }
}
