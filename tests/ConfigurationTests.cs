using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using EPOD.Models;
using EPOD.Views;
using Xunit;

namespace EPOD.Tests
{
    public class ConfigurationTests
    {
        private static string Setting(string key)
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
        }

        [Fact]
        public void EditsReachTheConfigRowAndSaveStoresThem()
        {
            TestProgram.Start();
            using (var view = new ConfigView())
            {
                view.Show();
                Assert.Equal(Program.Config.Name, view.Controls["txtName"].Text);
                Assert.Contains("PDF", ((ComboBox)view.Controls["cboDefaultPrinter"]).Items.Cast<string>());

                TestProgram.Edit(view, "txtPlantId", "0A1B");
                TestProgram.Edit(view, "txtName", "Quarry");
                TestProgram.Edit(view, "cboPlantType", "Aggregates");
                TestProgram.Edit(view, "txtNumberOfCopies", 2m);
                TestProgram.Edit(view, "cboDefaultPrinter", "PDF");
                TestProgram.Edit(view, "chkPrintAutomatically", true);
                TestProgram.Edit(view, "txtHODIMDatabaseName", "HODIM2");
                TestProgram.Edit(view, "txtCompanyInfo", "Quarry Co");
                TestProgram.Edit(view, "txtContactInfo", "Tel 1");
                TestProgram.Edit(view, "txtTerminalId", "T02");
                Assert.Equal("Quarry", Program.Config.Name);
                Assert.Equal(2, Program.Config.NumberOfCopies);

                TestProgram.Click(view, "btnSave");
                Assert.Equal(DialogResult.OK, view.DialogResult);
            }

            using (var context = new AppDbContext())
            {
                var row = context.Configs.Single(c => c.ConfigId == "DEFAULT");
                Assert.Equal(new object[] { "0A1B", "Quarry", "Aggregates", 2, "PDF", true, "HODIM2", "Quarry Co", "Tel 1" },
                    new object[] { row.PlantCode, row.Name, row.Type, row.NumberOfCopies, row.DefaultPrinter, row.PrintAutomatically, row.HODIMDatabaseName, row.CompanyInfo, row.ContactInfo });
            }
            Assert.Equal("T02", Setting("TERMINAL_ID"));
            Assert.Equal("PDF", Setting("PRINTER_NAME"));

            Program.RefreshConfig();
            Assert.Equal("https://services-aggregates.example/Services/tripdata.asmx", Program.RemoteAddress);
            Assert.Equal("T02", Program.TerminalId);
        }

        [Fact]
        public void SaveRefusesAnEmptyTerminalId()
        {
            TestProgram.Start();
            var terminalId = Setting("TERMINAL_ID");
            using (var view = new ConfigView())
            using (TestProgram.Answer<Form>(box => box.Close(), form => !(form is ConfigView)))
            {
                view.Show();
                TestProgram.Edit(view, "txtTerminalId", " ");

                TestProgram.Click(view, "btnSave");

                Assert.NotEqual(DialogResult.OK, view.DialogResult);
            }
            Assert.Equal(terminalId, Setting("TERMINAL_ID"));
        }
    }
}
