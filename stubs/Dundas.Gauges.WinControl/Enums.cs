// Stand-in for the third-party Dundas gauge library: only the members this project calls.
namespace Dundas.Gauges.WinControl
{
    public enum BackFrameShape { Rectangular, RoundedRectangular, Square, Circular }

    public enum BackFrameStyle { None, Edged, BlackBorder }

    public enum GaugeOrientation { Auto, Horizontal, Vertical }

    // HorizontalCenter: the fill colour at the top and bottom edges, the end colour along the middle.
    public enum GradientType { None, HorizontalCenter }

    public enum RangeGradientType { Center }

    // Marker: a shape at the value (MarkerStyle); Bar: filled from the scale minimum to the value.
    public enum LinearPointerType { Marker, Bar }

    public enum MarkerStyle { Triangle, Wedge, Circle, BarCap }

    // Where an element sits across the scale: Outside is left of a vertical scale (below a horizontal
    // one), Inside right of it (above), Cross centred on it.
    public enum Placement { Inside, Outside, Cross }

    public enum StateIndicatorStyle { CircularLed }
}
