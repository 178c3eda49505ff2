/*
 * Checks how Program.CreateReport picks a report layout from Program.Config and what the chosen
 * report prints. The layout tests assign Program.Config directly and need no database. The
 * printing test runs TestProgram.Start, which reloads the first run's settings and so uses its
 * plant type, then exports the report to text and searches its lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EPOD.Models;
using EPOD.Reports;
using Xunit;

namespace EPOD.Tests
{
    public class ReportTests
    {
        [Theory]
        [InlineData("Aggregates", "0F3Z", typeof(DeliveryNote_Aggregates), true)]
        [InlineData("Aggregates", "0A1B", typeof(DeliveryNote_Aggregates), false)]
        [InlineData("Ash", "0F3Z", typeof(DeliveryNote_Ash), false)]
        [InlineData("Cement", "0F3Z", typeof(DeliveryNote_Cement), false)]
        public void CreateReportPicksTheLayoutOfThePlantType(string type, string plantCode, Type layout, bool picture)
        {
            // Only Type and PlantCode are set; with Aggregates, the picture is expected only for
            // plant code 0F3Z.
            Program.Config = new Config { Type = type, PlantCode = plantCode };

            var report = Program.CreateReport();

            Assert.IsType(layout, report);
            // The cast expects every layout, the Ash and Cement ones included, to be a
            // DeliveryNote_Aggregates.
            Assert.Equal(picture, ((DeliveryNote_Aggregates)report).picQala.Visible);
        }

        [Fact]
        public void CreateReportRefusesAnUnknownPlantType()
        {
            Program.Config = new Config { Type = string.Empty };

            // An empty plant type matches no layout, and CreateReport is expected to throw rather
            // than fall back to a default.
            Assert.Throws<KeyNotFoundException>(() => Program.CreateReport());
        }

        [Fact]
        public void ReportGivesTheNoteAndItsLinesMarkedCopy()
        {
            TestProgram.Start();
            var note = TestProgram.NewNote(OpenItemStatus.NotSent, "G20", "S6");
            var report = Program.CreateReport();
            // Report parameters are reached through IDeliveryNoteReport, which the chosen layout
            // is expected to implement.
            var parameters = (IDeliveryNoteReport)report;
            parameters.DeliveryNoteId.Value = note.DeliveryNoteId;
            parameters.IsCopy.Value = true;

            var text = new MemoryStream();
            report.ExportToText(text);
            var all = new StreamReader(new MemoryStream(text.ToArray())).ReadToEnd();
            // Splitting on Environment.NewLine leaves each exported text line as one entry, so
            // whole lines can be matched.
            var lines = all.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Contains("DELIVERY NOTE", lines);
            Assert.Contains("COPY", lines);
            Assert.Contains("Delivery Note No: " + note.DeliveryNoteId, lines);
            Assert.Contains("Truck: " + note.TruckPlate, lines);
            // N2 formats in the current culture, as the report is expected to, so 28500.5 reads as
            // 28,500.50 under an English culture.
            Assert.Contains("Nett Weight: " + 28500.5.ToString("N2"), lines);
            // Company info is searched in the whole text, since it may span several lines.
            Assert.Contains(Program.Config.CompanyInfo, all);
            // The eight lines after the Unit header are the two note lines, each as material,
            // description, quantity and unit in that order.
            Assert.Equal(new[] { "G20", "G20 crushed stone", 12.5.ToString("N2"), "TON", "S6", "S6 crushed stone", 12.5.ToString("N2"), "TON" }, lines.SkipWhile(l => l != "Unit").Skip(1).Take(8));
        }
    }
}
