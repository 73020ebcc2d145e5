/*
 * Holds one process-wide static map from string keys to integers, which starts as null.
 */
using System.Collections.Generic;

using ElviDor;
using JFTUtility;
using SystemHelpLibrary;
using System.Windows.Forms;

internal class Registry
{
    internal static Dictionary<string, int> Indexes;
}
