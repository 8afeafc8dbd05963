using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace Tests
{
    public class TrendTests
    {
        private static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        [Fact]
        public void Smoke()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            frame.Fdt.UserLevel = SV4USER.SERVICE;
            frame.RunMenu("Connect");
            Console.WriteLine("settings [" + items.Find("&&private&&DiagTrendSettings").Value + "]");
            Control view = frame.OpenFunction("DiagTrend");
            ChartControl chart = Find<ChartControl>(view, "chartControl1");
            Console.WriteLine("series " + chart.Series.Count + " visible " + string.Join(",", chart.Series.Select(s => s.Visible)));
            Find<Button>(view, "btnStart").PerformClick();
            items.ReadCyclicItems();
            Console.WriteLine("SV " + items.Find("SVTrend").Value + " PV " + items.Find("PVTrend").Value + " T " + items.Find("timeStampDiagTrend").Value);
            foreach (ChartSeries s in chart.Series)
                Console.WriteLine(s.Name + ": " + string.Join(" ", s.Points.Select(p => p.X.ToString("HH:mm:ss.fff") + "=" + p.Y)));
        }
    }
}
