/*
 * What the program's forms share: the open forms to translate when the language changes, and
 * Debug, which writes a message under its category to standard error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin;

public static class App
{
    public static List<Form> TranslateForms { get; } = [];

    public static void Debug(string message, string category)
    {
        Console.Error.WriteLine("[" + category + "] " + message);
    }
}
