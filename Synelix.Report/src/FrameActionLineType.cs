/*
 * Names which lines of a frame an action applies to: all, none, outer, inner, single sides,
 * horizontal, vertical or either diagonal.
 */
using System.Drawing.Drawing2D;

namespace Synelix.Report
{
    public enum FrameActionLineType
    {
        All,
        None,
        Outer,
        Inner,
        Left,
        Top,
        Right,
        Bottom,
        Horizontal,
        Vertical,
        LeftDiagonal,
        RightDiagonal
    }
}
