// Stand-in for Unity's Application: the folder where the game's data lasts from one run to the next; the host may set it.
using System;
using System.IO;

namespace UnityEngine;

public static class Application
{
    public static string persistentDataPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jogo");
}
