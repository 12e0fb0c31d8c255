/*
 * Parses a whitespace-separated integer map file, named by the first command-line argument, into a
 * header row plus island and marker tables, then returns a form that draws them. Drawing waits for
 * the Shown event so it paints onto a displayed window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Anno_2070_World_Editor
{
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(Open(File.ReadAllLines(args[0])));
        }

        /// <summary>
        /// Reads a map (first line: mapsize size; then islands of 5 numbers and markers of 2)
        /// and returns the preview that draws it once it is shown.
        /// </summary>
        public static Bild Open(string[] lines)
        {
            int[] head = null;
            List<int[]> islands = new List<int[]>(), markers = new List<int[]>();
            foreach (string line in lines)
            {
                // Null separators split on any whitespace, so whitespace-only lines give no parts
                // and are skipped.
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                int[] row = Array.ConvertAll(parts, int.Parse);
                // Rows are sorted by length alone: any later row not of five numbers counts as a
                // marker.
                if (head == null)
                    head = row;
                else
                    (row.Length == 5 ? islands : markers).Add(row);
            }
            int[,] map = Table(islands, 5), ark = Table(markers, 2);
            Editor.opened = true;
            Bild bild = new Bild();
            // Only the header's first two numbers reach repaint, so the header needs at least two.
            bild.Shown += delegate { bild.repaint(map, ark, head[0], head[1]); };
            return bild;
        }

        static int[,] Table(List<int[]> rows, int width)
        {
            int[,] table = new int[rows.Count, width];
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < width; c++)
                    table[r, c] = rows[r][c];
            return table;
        }
    }
}
