using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace QopsModule.Helpers;

public class Hinter
{
    /// <summary>
    ///     Returns hinted line
    /// </summary>
    /// <remarks>
    ///     Returns hinted line
    /// </remarks>
    /// <param name="hintSource">List of ref values to be grabbed from during typing</param>
    /// <param name="inputRegex">Regex to limit allowed input</param>
    /// <param name="hintColor">Hinting color</param>
    /// <example>
    ///     var selectedId = Hinter.ReadHintedLine(new[] { "thing1", "thing2", "thing3" }, hintColor: ConsoleColor.Green);
    ///     Console.WriteLine($"\nYour hinted selection was: {selectedId}");
    /// </example>
    /// <returns>Returns hinted line</returns>
    public static string ReadHintedLine<T>(IEnumerable<T> hintSource, string inputRegex = ".*",
        ConsoleColor hintColor = ConsoleColor.DarkGray)
    {
        return ReadHintedLine(hintSource, item => item.ToString(), inputRegex, hintColor);
    }

    /// <summary>
    ///     Returns hinted line
    /// </summary>
    /// <remarks>
    ///     Returns hinted line
    /// </remarks>
    /// <param name="hintSource">List of ref values to be grabbed from during typing</param>
    /// <param name="inputRegex">Regex to limit allowed input</param>
    /// <param name="hintColor">Hinting color</param>
    /// <example>
    ///     var selectedId = Hinter.ReadHintedLine(new[] { "thing1", "thing2", "thing3" }, hintColor: ConsoleColor.Green);
    ///     Console.WriteLine($"\nYour hinted selection was: {selectedId}");
    /// </example>
    /// <returns>Returns hinted line</returns>
    public static string ReadHintedLine<T>(IEnumerable<T> hintSource, Func<T, string> hintField,
        string inputRegex = ".*", ConsoleColor hintColor = ConsoleColor.DarkGray)
    {
        // Console typeahead loop: Tab cycles hints, Backspace deletes one character, other keys
        // are kept only if they match inputRegex.
        ConsoleKeyInfo key;
        var currentCursor = Console.CursorTop;

        var match = string.Empty;
        var userInput = string.Empty;
        var hintedResult = string.Empty;

        var hints = hintSource.Select(item => hintField(item)).ToList();

        var tabIndex = 0;
        var isPrefilled = true;

        while ((key = Console.ReadKey()).Key != ConsoleKey.Enter)
        {
            if (key.Key == ConsoleKey.Backspace)
            {
                userInput = userInput.Any()
                    ? userInput.Remove(userInput.Length - 1, 1)
                    : string.Empty;
            }
            else if (key.Key == ConsoleKey.Tab)
            {
                // Cycling only starts once the input is exactly a hint; tabIndex wraps to 0 after
                // the last hint.
                if (hints.Contains(userInput))
                {
                    userInput = hints[tabIndex];
                    tabIndex++;
                    if (tabIndex == hints.Count) tabIndex = 0;
                }

                // A pending prefix match takes priority over the cycled hint.
                userInput = match ?? userInput;
            }
            else if (Regex.IsMatch(key.KeyChar.ToString(), inputRegex))
            {
                userInput += key.KeyChar;
            }

            match = hintSource.Select(item => hintField(item))
                .FirstOrDefault(item => item.Length > userInput.Length && item.Substring(0, userInput.Length) == userInput);
            hintedResult = match == null ? userInput : match;
            ClearCurrentConsoleLine(currentCursor);
            // On the first keystroke a matching hint is accepted into the input outright.
            if (isPrefilled && match != null)
            {
                userInput = match;
            }

            isPrefilled = false;
            Console.Write(userInput);

            var previousColor = Console.ForegroundColor;
            Console.ForegroundColor = hintColor;

            // The untyped remainder of the hint is drawn in hintColor after the typed text.
            if (userInput.Any())
                Console.Write(hintedResult.Substring(userInput.Length, hintedResult.Length - userInput.Length));

            Console.ForegroundColor = previousColor;
        }

        // With a match pending, Enter returns the full hint rather than the typed prefix.
        return userInput.Any() ? hintedResult : string.Empty;
    }

    private static void ClearCurrentConsoleLine(int currentLineCursor)
    {
        Console.SetCursorPosition(0, currentLineCursor);
        Console.Write(new string(' ', Console.WindowWidth));
        Console.SetCursorPosition(0, currentLineCursor);
    }
}
