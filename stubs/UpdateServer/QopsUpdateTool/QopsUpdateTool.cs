// Stand-in for QopsUpdateTool, the maker's update tool: the module's Updater downloads it to
// LocalApplicationData/Qops/Updater and starts it with one argument, the JSON list of moves
// (Updater.MoveInfo: From, a downloaded module folder; To, where the module is installed). It moves
// the files of each From folder into its To folder, replacing files of the same name, and removes
// the From folder.

using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace QopsUpdateTool
{
    public class MoveInfo
    {
        public string From { get; set; }
        public string To { get; set; }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (var move in JsonSerializer.Deserialize<List<MoveInfo>>(args[0]))
            {
                Directory.CreateDirectory(move.To);
                foreach (var file in Directory.GetFiles(move.From))
                {
                    File.Move(file, Path.Combine(move.To, Path.GetFileName(file)), true);
                }
                Directory.Delete(move.From, true);
            }
        }
    }
}
