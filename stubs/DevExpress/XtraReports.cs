// Stand-in for DevExpress.XtraReports (no registry serves it): a plain renderer, not a report
// engine. A report is a list of bands holding labels and picture boxes at fixed places, in
// hundredths of an inch. The detail band repeats for each row of DataSource; the other bands show
// the first row. A control's XRBinding takes its text from that row by a property path. Pages are
// laid out on A4 and printed through System.Drawing.Printing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }

        public Type Type { get; set; }

        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(p => p.Name == name); }
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; private set; }

        public object DataSource { get; private set; }

        public string DataMember { get; private set; }

        public string FormatString { get; private set; }

        internal string GetText(object row)
        {
            object value = DataSource ?? row;
            foreach (var member in DataMember.Split('.'))
            {
                value = value == null ? null : value.GetType().GetProperty(member).GetValue(value, null);
            }
            return string.Format(FormatString ?? "{0}", value);
        }
    }

    public class XRControl
    {
        public XRControl()
        {
            DataBindings = new List<XRBinding>();
            Visible = true;
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Font Font { get; set; }

        public bool Visible { get; set; }

        public List<XRBinding> DataBindings { get; private set; }

        internal string GetText(object row)
        {
            var binding = DataBindings.FirstOrDefault(b => b.PropertyName == "Text");
            return binding == null ? Text : binding.GetText(row);
        }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
    }

    public class Band
    {
        public Band()
        {
            Controls = new List<XRControl>();
        }

        public string Name { get; set; }

        public int Height { get; set; }

        public List<XRControl> Controls { get; private set; }

        /// <summary>
        /// Where the band comes in the report, whatever its place in Bands.
        /// </summary>
        internal virtual int Order
        {
            get { return 0; }
        }
    }

    public class ReportHeaderBand : Band
    {
    }

    public class DetailBand : Band
    {
        internal override int Order
        {
            get { return 1; }
        }
    }

    public class XtraReport : Component
    {
        private static readonly Size PageSize = new Size(827, 1169);

        private readonly List<List<Printed>> pages = new List<List<Printed>>();

        public XtraReport()
        {
            Bands = new List<Band>();
            Parameters = new ParameterCollection();
            Margins = new Margins(50, 50, 50, 50);
            Font = new Font("Arial", 9F);
        }

        public string Name { get; set; }

        public List<Band> Bands { get; private set; }

        public ParameterCollection Parameters { get; private set; }

        public object DataSource { get; set; }

        public Margins Margins { get; set; }

        public Font Font { get; set; }

        /// <summary>
        /// Raised before the pages are laid out; the report sets its data and texts here.
        /// </summary>
        public event PrintEventHandler BeforePrint;

        public void CreateDocument()
        {
            if (BeforePrint != null)
            {
                BeforePrint(this, new PrintEventArgs());
            }
            var rows = (DataSource as IEnumerable ?? new object[0]).Cast<object>().ToList();
            pages.Clear();
            var y = PageSize.Height;
            foreach (var band in Bands.OrderBy(b => b.Order))
            {
                foreach (var row in band is DetailBand ? rows : rows.Take(1).DefaultIfEmpty())
                {
                    if (y + band.Height > PageSize.Height - Margins.Bottom)
                    {
                        pages.Add(new List<Printed>());
                        y = Margins.Top;
                    }
                    foreach (var control in band.Controls.Where(c => c.Visible))
                    {
                        var place = new Rectangle(new Point(Margins.Left + control.Location.X, y + control.Location.Y), control.Size);
                        pages[pages.Count - 1].Add(new Printed(control, place, control.GetText(row), control.Font ?? Font));
                    }
                    y += band.Height;
                }
            }
        }

        /// <summary>
        /// Prints the pages to the named printer, or to the default one when the name is empty.
        /// </summary>
        public void Print(string printerName)
        {
            CreateDocument();
            using (var document = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName))
                {
                    document.PrinterSettings.PrinterName = printerName;
                }
                document.DocumentName = Name ?? GetType().Name;
                var page = 0;
                document.PrintPage += (sender, e) =>
                {
                    foreach (var printed in pages[page])
                    {
                        printed.Draw(e.Graphics);
                    }
                    e.HasMorePages = ++page < pages.Count;
                };
                document.Print();
            }
        }

        /// <summary>
        /// Writes the texts of the pages, one control a line, in the order they are printed.
        /// </summary>
        public void ExportToText(Stream stream)
        {
            CreateDocument();
            var writer = new StreamWriter(stream);
            foreach (var printed in pages.SelectMany(p => p).Where(p => !string.IsNullOrEmpty(p.Text)))
            {
                writer.WriteLine(printed.Text);
            }
            writer.Flush();
        }

        private class Printed
        {
            private readonly XRControl control;
            private readonly Rectangle place;
            private readonly Font font;

            public Printed(XRControl control, Rectangle place, string text, Font font)
            {
                this.control = control;
                this.place = place;
                this.font = font;
                Text = text;
            }

            public string Text { get; private set; }

            public void Draw(Graphics graphics)
            {
                var picture = control as XRPictureBox;
                if (picture != null)
                {
                    if (picture.Image != null)
                    {
                        graphics.DrawImage(picture.Image, place);
                    }
                    graphics.DrawRectangle(Pens.Black, place);
                }
                else if (!string.IsNullOrEmpty(Text))
                {
                    // Mono's printer graphics place text in points, not in hundredths of an inch as
                    // all else, and drop the lines that do not fit a layout box, so the text is
                    // drawn from its corner, moved into points.
                    graphics.DrawString(Text, font, Brushes.Black, place.X * 0.72f, place.Y * 0.72f);
                }
            }
        }
    }
}
