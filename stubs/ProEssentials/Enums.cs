// Stand-in for the enums of the commercial Gigasoft ProEssentials chart: only the members that
// Qstart's files name, plus the default each property starts from.
namespace Gigasoft.ProEssentials.Enums
{
    public enum AllowZooming { None, Horizontal, HorzAndVert }
    public enum FontSize { Medium, Large }
    public enum GridLineControl { Both, None }
    public enum LineType { ThinSolid }
    public enum ManualScaleControl { None, Min, MinMax }
    public enum MouseWheelFunction { None, HorzScroll }
    public enum MultiAxesSeparators { None, ThinPlusTick }
    public enum PointSize { Medium, Large }
    public enum PointType { DotSolid }
    public enum SGraphPlottingMethod { Line, PointsPlusLine, Bar }
    public enum ScaleControl { Normal }
    public enum ShowAxis { All, Empty, GridNumbers }
    public enum TABorder { None, SingleLine }
}
