using System.Windows.Forms;
using Xunit;

namespace neurosimulator.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsMenusAndOneInputAndOutputColumn()
        {
            using (var driver = new MainFormDriver())
            {
                Assert.Equal("Neuro simulator", driver.Form.Text);
                Assert.Equal(new[] { "File", "Help" }, new[] { driver.Form.MainMenuStrip.Items[0].Text, driver.Form.MainMenuStrip.Items[1].Text });
                foreach (string grid in new[] { "dgvTrain", "dgvGeneralization", "dgvValidation" })
                {
                    Assert.Equal(new[] { "Input0", "Output0" }, new[] { driver.Grid(grid).Columns[0].Name, driver.Grid(grid).Columns[1].Name });
                }
                Assert.Equal("Input0", driver.Grid("dgvInputs").Columns[0].Name);
                Assert.Equal("Output0", driver.Grid("dgvOutputs").Columns[0].Name);
            }
        }
    }
}
