using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;


static class PellatoTMUtils
{
    /// <summary>
    /// One shared generator, because fresh ones made close together can repeat the same keys.
    /// </summary>
    private static System.Random _random = new System.Random();
    /// <summary>
    /// Returns a new shuffled copy and leaves arr untouched. Each string gets a random key and the
    /// list is sorted by key; an empty array yields an empty one.
    /// </summary>
    public static string[] RandomizeStrings(string[] arr)
    {

        List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
        // Add all strings from array
        // Add new random int each time
        foreach (string s in arr)
        {

            list.Add(new KeyValuePair<int, string>(_random.Next(), s));
        }
        // Sort the list by the random number
        var sorted = from item in list
                     orderby item.Key
                     select item;
        // Allocate new string array
        string[] result = new string[arr.Length];
        // Copy values to array
        int index = 0;
        foreach (KeyValuePair<int, string> pair in sorted)
        {
            result[index] = pair.Value;
            index++;
        }
        // Return copied array
        return result;
    }

}
