using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using EPOD.Views;
using Xunit;

namespace EPOD.Tests
{
    public class ErrorTests
    {
        [Fact]
        public void GetFullGivesEachExceptionOutermostFirst()
        {
            Exception caught;
            try
            {
                try
                {
                    throw new ArgumentException("inner text");
                }
                catch (Exception inner)
                {
                    throw new InvalidOperationException("outer text", inner);
                }
            }
            catch (Exception ex)
            {
                caught = ex;
            }

            var full = caught.GetFull();

            Assert.Contains("System.InvalidOperationException: outer text", full);
            Assert.Contains("System.ArgumentException: inner text", full);
            Assert.True(full.IndexOf("outer text") < full.IndexOf("inner text"));
            Assert.Contains(nameof(GetFullGivesEachExceptionOutermostFirst), full);
        }

        [Fact]
        public void HandleExceptionReportsToTheServiceAndTheBoxClosesByItself()
        {
            Program.RemoteAddress = "https://services-cement.example/Services/tripdata.asmx";
            var text = "report " + Guid.NewGuid();

            Program.HandleException(new InvalidOperationException(text), false);

            Assert.Contains(text, File.ReadAllText("/tmp/epod-tripdata/exceptions.log"));

            var clock = Stopwatch.StartNew();
            Assert.Equal(DialogResult.Cancel, MessageBoxEx.Show(text, 300));
            Assert.InRange(clock.ElapsedMilliseconds, 300, 10000);
        }
    }
}
