// Stand-in for the third-party Dundas gauge library: only the members this project calls.
// Positions and sizes of gauges, labels and indicators are percents of their parent; widths, lengths
// and distances inside a linear gauge are percents of the gauge's cross size.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public class NamedElement
    {
        internal object Owner;

        public string Name { get; set; }

        // Asks the container holding this element, if any, to draw it again.
        internal void Redraw()
        {
            object owner = Owner;
            while (owner is NamedElement)
                owner = ((NamedElement)owner).Owner;
            GaugeContainer container = owner as GaugeContainer;
            if (container != null)
                container.Redraw();
        }
    }

    // Holds a container's or a gauge's elements, found by position or by name.
    public class ElementCollection<T> : Collection<T> where T : NamedElement
    {
        private readonly object owner;

        internal ElementCollection(object owner)
        {
            this.owner = owner;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                        return item;
                }
                return null;
            }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            item.Redraw();
        }
    }

    public class GaugeLocation
    {
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class GaugeSize
    {
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }

    public class BackFrame
    {
        public Color BackColor { get; set; } = Color.Gainsboro;
        public Color BackGradientEndColor { get; set; }
        public GradientType BackGradientType { get; set; } = GradientType.HorizontalCenter;
        public Color FrameColor { get; set; } = Color.Gray;
        public Color FrameGradientEndColor { get; set; }
        public float FrameWidth { get; set; } = 8;
        public BackFrameShape Shape { get; set; }
        public BackFrameStyle Style { get; set; }
    }

    public class GaugeBase : NamedElement
    {
        public BackFrame BackFrame { get; } = new BackFrame();
        public GaugeLocation Location { get; } = new GaugeLocation();
        public GaugeSize Size { get; } = new GaugeSize();
    }

    public class LinearGauge : GaugeBase
    {
        public LinearGauge()
        {
            Pointers = new ElementCollection<LinearPointer>(this);
            Scales = new ElementCollection<LinearScale>(this);
            Ranges = new ElementCollection<LinearRange>(this);
        }

        public GaugeOrientation Orientation { get; set; }
        public ElementCollection<LinearPointer> Pointers { get; }
        public ElementCollection<LinearScale> Scales { get; }
        public ElementCollection<LinearRange> Ranges { get; }
    }

    public class CustomTickMark
    {
        public int BorderWidth { get; set; }
        public bool EnableGradient { get; set; }
        public Color FillColor { get; set; } = Color.DimGray;
        public float Length { get; set; }
        public Placement Placement { get; set; }
        public bool Visible { get; set; } = true;
        public float Width { get; set; }
    }

    public class LinearLabelStyle
    {
        public float DistanceFromScale { get; set; } = 2;
        public Font Font { get; set; }
        public Placement Placement { get; set; }
        public bool ShowEndLabels { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class ScaleBase : NamedElement
    {
        public Color FillColor { get; set; } = Color.Gray;
        public double Interval { get; set; } = 10;
    }

    public class LinearScale : ScaleBase
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 100;
        public float StartMargin { get; set; } = 8;
        public float EndMargin { get; set; } = 8;
        public float Position { get; set; } = 50;
        public float Width { get; set; } = 5;
        public float ShadowOffset { get; set; }
        public bool TickMarksOnTop { get; set; }
        public LinearLabelStyle LabelStyle { get; } = new LinearLabelStyle();
        public CustomTickMark MajorTickMark { get; } = new CustomTickMark { Length = 14, Width = 3 };
        public CustomTickMark MinorTickMark { get; } = new CustomTickMark { Length = 8, Width = 2 };
    }

    public class PointerBase : NamedElement
    {
        public Color FillColor { get; set; } = Color.Gray;
        public Color FillGradientEndColor { get; set; }
        public bool Interactive { get; set; }
        public float MarkerLength { get; set; } = 15;
        public MarkerStyle MarkerStyle { get; set; }
        public float ShadowOffset { get; set; }
        public float Width { get; set; } = 15;
    }

    public class LinearPointer : PointerBase
    {
        private double current;

        public double Value
        {
            get { return current; }
            set
            {
                current = value;
                Redraw();
            }
        }

        public Color BorderColor { get; set; } = Color.Gray;
        public int BorderWidth { get; set; } = 1;
        public bool DampeningEnabled { get; set; }
        public double DampeningSweepTime { get; set; }
        public float DistanceFromScale { get; set; }
        public GradientType FillGradientType { get; set; } = GradientType.HorizontalCenter;
        public Placement Placement { get; set; }
        public bool SnappingEnabled { get; set; }
        public double SnappingInterval { get; set; } = 1;
        public Color ThermometerBackColor { get; set; }
        public Color ThermometerBackGradientEndColor { get; set; }
        public LinearPointerType Type { get; set; }
    }

    // A band beside the scale (always on its Inside) whose width goes from StartWidth to EndWidth.
    public class LinearRange : NamedElement
    {
        public float DistanceFromScale { get; set; }
        public double StartValue { get; set; }
        public double EndValue { get; set; }
        public float StartWidth { get; set; }
        public float EndWidth { get; set; }
        public Color FillColor { get; set; } = Color.Gray;
        public Color FillGradientEndColor { get; set; }
        public RangeGradientType FillGradientType { get; set; }
    }

    public class GaugeLabel : NamedElement
    {
        public string Text { get; set; } = "";
        public Color TextColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color BackGradientEndColor { get; set; }
        // "" for the container, or "LinearGauges.<name>" for a gauge.
        public string Parent { get; set; } = "";
        public GaugeLocation Location { get; } = new GaugeLocation();
        public GaugeSize Size { get; } = new GaugeSize();
    }

    // Shows the fill colour of the first state whose range holds Value, else its own.
    public class StateIndicator : NamedElement
    {
        private double current;

        public StateIndicator()
        {
            States = new ElementCollection<State>(this);
        }

        public double Value
        {
            get { return current; }
            set
            {
                current = value;
                Redraw();
            }
        }

        public Color FillColor { get; set; } = Color.DarkGray;
        public Color FillGradientEndColor { get; set; }
        public string Parent { get; set; } = "";
        public float ShadowOffset { get; set; }
        public StateIndicatorStyle Style { get; set; }
        public GaugeLocation Location { get; } = new GaugeLocation();
        public GaugeSize Size { get; } = new GaugeSize();
        public ElementCollection<State> States { get; }

        internal Color CurrentColor
        {
            get
            {
                foreach (State state in States)
                {
                    if (current >= state.StartValue && current <= state.EndValue)
                        return state.FillColor;
                }
                return FillColor;
            }
        }
    }

    public class State : NamedElement
    {
        public double StartValue { get; set; }
        public double EndValue { get; set; } = 100;
        public Color FillColor { get; set; } = Color.Gray;
        public Color FillGradientEndColor { get; set; }
    }

    public class InputValue : NamedElement
    {
    }

    public class HitTestResult
    {
        internal HitTestResult(NamedElement element)
        {
            Success = element != null;
            Name = Success ? element.Name : "";
        }

        public bool Success { get; private set; }
        public string Name { get; private set; }
    }

    public class PointerPositionChangeArg : EventArgs
    {
    }

    public delegate void PointerPositionChangeEvent(object sender, PointerPositionChangeArg e);
}
