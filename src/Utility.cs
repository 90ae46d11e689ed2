using UnityEngine;

namespace Paladin.Util
{
public static class Utility
{
    public static float guiAlpha = 1.0f;

    /// <summary>
    /// While the current GUI event is a mouse drag inside area, uses the event and gives back the
    /// pointer's movement, scaled from the area's own size to the visible size; zero otherwise.
    /// </summary>
    public static Vector2 doDragtoScroll(Rect area, float visibleSize, float areaSize)
    {
        var e = Event.current;
        if (e.type != EventType.MouseDrag || !area.Contains(e.mousePosition)) return Vector2.zero;

        e.Use();
        return e.delta * (visibleSize / areaSize);
    }
}
}
