/*
 * Stand-in for the game client's window, a host these machines lack. It is always there and prints
 * each thing it is asked: its new size, and each item change as the two item numbers.
 */
using System;

public static class GameWindow
{
    public static bool IsOpen
    {
        get { return true; }
    }

    public static void Resize(int width, int height)
    {
        Console.WriteLine("game window: size " + width + "x" + height);
    }

    /// <summary>
    /// Swaps the item worn now for the item to change to.
    /// </summary>
    public static void ChangeItem(string wornItem, string newItem)
    {
        Console.WriteLine("game window: item " + wornItem + " -> " + newItem);
    }
}
