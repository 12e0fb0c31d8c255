namespace Anno_2070_World_Editor
{
    public static class Editor
    {
        /// <summary>
        /// Tells whether the preview window is open.
        /// </summary>
        public static bool opened;
    }
}
