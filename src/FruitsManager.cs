/*
 * Holds the number of the selected fruit in one public field.
 */
using UnityEngine;

public class FruitsManager : MonoBehaviour
{
    public int selectedFruit;
}
