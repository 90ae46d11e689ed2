using UnityEngine;

namespace Paladin.Util
{
/// <summary>
/// The displays the menu is laid out for, and how much each one is scaled on the current screen.
/// </summary>
public static class ScreenParameter
{
    public class Display
    {
        public int width;
        public int height;
        public int dpi;
        public float scale = 1.0f;

        public Display(int width, int height, int dpi)
        {
            this.width = width;
            this.height = height;
            this.dpi = dpi;
        }
    }

    public static Display[] DisplayInfo = new Display[]
    {
        new Display(800, 480, 240),
        new Display(480, 320, 160),
        new Display(960, 640, 326),
        new Display(1024, 768, 132),
    };

    /// <summary>
    /// Scales each display by width to the current screen, as Layout_Menu does, times n.
    /// </summary>
    public static void updateScale(float n)
    {
        foreach (var display in DisplayInfo)
        {
            display.scale = (float)Screen.width / display.width * n;
        }
    }
}
}
