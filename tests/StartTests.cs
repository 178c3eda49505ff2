/*
 * Checks the start-up steps: the settings row the first run saved from the dialog, the connection
 * check with a wrong password, and the dialog that edits and saves the connection string in the
 * executable's configuration file.
 */
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using EPOD.Views;
using Xunit;

namespace EPOD.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunRowKeepsTheDialogsEntries()
        {
            TestProgram.Start();

            Assert.Equal(TestProgram.PlantCode, TestProgram.FirstRunRow.PlantCode);
            Assert.Equal(TestProgram.PlantName, TestProgram.FirstRunRow.Name);
            Assert.Equal(TestProgram.PlantType, TestProgram.FirstRunRow.Type);
            // The copy count is not entered in the dialog answer, so 3 is what the first run
            // stores by itself.
            Assert.Equal(3, TestProgram.FirstRunRow.NumberOfCopies);
        }

        [Fact]
        public void WrongPasswordFailsTheConnectionCheck()
        {
            // A short connect timeout keeps the failing attempt quick.
            var wrong = new SqlConnectionStringBuilder(TestProgram.ConnectionString) { Password = "wrong", ConnectTimeout = 3 }.ToString();

            // The connection check is expected to show a message box on failure; any visible form
            // is closed so that the call can return.
            using (TestProgram.Answer<Form>(box => box.Close()))
            {
                Assert.False((bool)TestProgram.Call("CreateConnection", wrong));
            }
            // Opening the connection directly confirms that the server itself rejects the
            // password, with error number 18456.
            var error = Assert.Throws<SqlException>(() => new SqlConnection(wrong).Open());
            Assert.Equal(18456, error.Number);
        }

        [Fact]
        public void ConnectionDialogShowsAndSavesTheConnectionString()
        {
            var before = TestProgram.ConnectionString;
            try
            {
                using (var view = new ConnectionStringView())
                {
                    view.Show();
                    // The dialog opens showing the string currently saved in the configuration
                    // file.
                    Assert.Equal(before, view.Controls["txtConnectionString"].Text);

                    view.Controls["txtConnectionString"].Text = before + ";Application Name=EPOD";
                    TestProgram.Click(view, "btnSave");

                    Assert.Equal(DialogResult.OK, view.DialogResult);
                    Assert.Equal(before + ";Application Name=EPOD", TestProgram.ConnectionString);
                }
            }
            finally
            {
                // Restores the original string even when an assertion fails, since every later
                // test connects through it.
                TestProgram.SetConnectionString(before);
            }
        }
    }
}
