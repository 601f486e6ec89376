// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Nothing is rasterised; instead each frame's sprites, strings
// and mesh count make one line on standard output when they differ from the previous frame's.

using System.Collections.Generic;
using System.Text;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>The text display: what SpriteBatch and ModelMesh drew during a frame.</summary>
    internal static class Display
    {
        private static readonly List<string> items = new List<string>();
        private static int meshes;
        private static string previous;

        /// <summary>Forgets everything (start of Game.Run).</summary>
        internal static void Reset()
        {
            items.Clear();
            meshes = 0;
            previous = null;
        }

        internal static void AddTexture(Texture2D texture, int x, int y, int width, int height, Color color)
        {
            items.Add(texture.AssetName + " (" + x + "," + y + "," + width + "," + height + ")" + ColorText(color));
        }

        internal static void AddString(string text, int x, int y, Color color)
        {
            items.Add("\"" + text.Replace("\r", "").Replace("\n", "\\n") + "\" at (" + x + "," + y + ")" + ColorText(color));
        }

        internal static void CountMesh()
        {
            meshes++;
        }

        /// <summary>Prints the frame's line if it differs from the previous frame's, then clears.</summary>
        internal static void EndFrame(int frame)
        {
            StringBuilder content = new StringBuilder();
            foreach (string item in items)
                content.Append(item).Append(" | ");
            content.Append("meshes ").Append(meshes);
            string line = content.ToString();
            if (line != previous)
                System.Console.Out.WriteLine("frame " + frame + ": " + line);
            previous = line;
            items.Clear();
            meshes = 0;
        }

        private static string ColorText(Color color)
        {
            if (color.R == 255 && color.G == 255 && color.B == 255 && color.A == 255)
                return "";
            return " color(" + color.R + "," + color.G + "," + color.B + "," + color.A + ")";
        }
    }
}
