using System.IO;
using neuralnet;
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
        [Fact]
        public void NewShowsTheTabsAndTheDefaultCaptionRow()
        {
            using (var driver = new MainFormDriver())
            {
                driver.Form.Show();
                driver.Click("MnuNewClick");

                Assert.Equal("noname00.nsm - Neuro simulator", driver.Form.Text);
                Assert.True(driver.Get<TabControl>("tabControl1").Visible);
                DataGridViewRow captions = driver.Grid("dgvCaptions").Rows[0];
                Assert.Equal("Input 0", captions.Cells[0].FormattedValue);
                Assert.Equal("Output 0", captions.Cells[1].FormattedValue);
            }
        }

        [Fact]
        public void LayoutChangeRebuildsEveryGridAndMarksTheDocumentModified()
        {
            using (var driver = new MainFormDriver())
            {
                driver.Click("MnuNewClick");
                driver.Form.Show();
                // A grid that has been on screen keeps its current cell on the new row.
                driver.Get<TabControl>("tabControl1").SelectedIndex = 1;
                Application.DoEvents();

                driver.Get<NumericUpDown>("numInputs").Value = 2;
                driver.Get<NumericUpDown>("numOutputs").Value = 2;

                Assert.Equal("*noname00.nsm - Neuro simulator", driver.Form.Text);
                foreach (string grid in new[] { "dgvTrain", "dgvGeneralization", "dgvValidation", "dgvCaptions" })
                {
                    Assert.Equal(4, driver.Grid(grid).Columns.Count);
                    Assert.Equal("Output 1", driver.Grid(grid).Columns[3].HeaderText);
                }
                Assert.Equal(2, driver.Grid("dgvInputs").Columns.Count);
                Assert.Equal(2, driver.Grid("dgvOutputs").Columns.Count);
                Assert.Equal("Input 1", driver.Grid("dgvCaptions").Rows[0].Cells[1].FormattedValue);
                Assert.Equal(0, driver.Grid("dgvTrain").NewRowIndex);
            }
        }

        [Fact]
        public void UpdatedCaptionsBecomeTheColumnHeaders()
        {
            using (var driver = new MainFormDriver())
            {
                driver.Grid("dgvCaptions").Rows[0].Cells[0].Value = "Speed";
                driver.Grid("dgvCaptions").Rows[0].Cells[1].Value = "Distance";

                driver.Click("BtnUpdateCaptionsClick");

                foreach (string grid in new[] { "dgvTrain", "dgvGeneralization", "dgvValidation", "dgvInputs" })
                {
                    Assert.Equal("Speed", driver.Grid(grid).Columns[0].HeaderText);
                }
                Assert.Equal("Distance", driver.Grid("dgvTrain").Columns[1].HeaderText);
                Assert.Equal("Distance", driver.Grid("dgvOutputs").Columns[0].HeaderText);
            }
        }

        [Fact]
        public void SavedDocumentOpensWithItsDataCaptionsAndSettings()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (var driver = new MainFormDriver())
                {
                    driver.Grid("dgvCaptions").Rows[0].Cells[0].Value = "Speed";
                    driver.Click("BtnUpdateCaptionsClick");
                    driver.AddRows("dgvTrain", new[] { "1", "2" }, new[] { "3,5", "4" });
                    driver.AddRows("dgvValidation", new[] { "5", "6" });
                    driver.Get<NumericUpDown>("numHidden").Value = 4;
                    driver.Get<ComboBox>("cboActivationFunction").SelectedIndex = 2;
                    driver.Get<NumericUpDown>("numAlpha").Value = 1.5m;
                    driver.Get<CheckBox>("chkUseBias").Checked = true;
                    driver.Get<NumericUpDown>("numMaxEpochs").Value = 500;
                    driver.Get<TextBox>("txtDesiredError").Text = "0,05";
                    driver.Call("SaveXML", path);
                }

                using (var driver = new MainFormDriver())
                {
                    driver.Click("MnuNewClick");
                    driver.Form.Show();
                    driver.Get<TabControl>("tabControl1").SelectedIndex = 1;
                    Application.DoEvents();

                    driver.Call("LoadXML", path);

                    Assert.Equal("Speed", driver.Grid("dgvCaptions").Rows[0].Cells[0].FormattedValue);
                    Assert.Equal("Speed", driver.Grid("dgvTrain").Columns[0].HeaderText);
                    Assert.Equal(3, driver.Grid("dgvTrain").Rows.Count);
                    Assert.Equal("3,5", driver.Grid("dgvTrain").Rows[1].Cells[0].FormattedValue);
                    Assert.Equal(1, driver.Grid("dgvGeneralization").Rows.Count);
                    Assert.Equal("6", driver.Grid("dgvValidation").Rows[0].Cells[1].FormattedValue);
                    Assert.Equal(4, driver.Get<NumericUpDown>("numHidden").Value);
                    Assert.Equal("bipolar sigmoid", driver.Get<ComboBox>("cboActivationFunction").Text);
                    Assert.Equal(1.5m, driver.Get<NumericUpDown>("numAlpha").Value);
                    Assert.True(driver.Get<CheckBox>("chkUseBias").Checked);
                    Assert.Equal(500, driver.Get<NumericUpDown>("numMaxEpochs").Value);
                    Assert.Equal("0,05", driver.Get<TextBox>("txtDesiredError").Text);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
        [Fact]
        public void CalculateWritesEachTypedRowsOutputsOnTheOriginalScale()
        {
            using (var driver = new MainFormDriver())
            {
                driver.Click("MnuNewClick");
                driver.AddRows("dgvTrain", new[] { "10", "200" }, new[] { "-20", "100" });
                driver.Click("BtnCreateNeuralNetworkClick");
                driver.Call("SetupData");
                driver.Form.Show();
                driver.Get<TabControl>("tabControl1").SelectedIndex = 6;
                Application.DoEvents();
                driver.TypeRow("dgvInputs", "5");
                driver.TypeRow("dgvInputs", "-15");

                driver.Click("BtnCalculateClick");

                NeuralNetwork network = driver.Get<NeuralNetwork>("network");
                double[] inputs = { 5, -15 };
                for (int i = 0; i < inputs.Length; i++)
                {
                    // Inputs are scaled by 0.8 / 20 (the largest input), outputs back by 200 / 0.8.
                    double expected = network.Calculate(new[] { 0.8 * inputs[i] / 20 })[0] * 200 / 0.8;
                    Assert.Equal(expected.ToString("#0.000000"), driver.Grid("dgvOutputs").Rows[i].Cells[0].Value);
                }
                Assert.Empty(driver.Messages);
            }
        }
        [Fact]
        public void SettingsWrittenOnExitAreReadAtTheNextStart()
        {
            string config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "neurosimulator.cfg");
            try
            {
                using (var driver = new MainFormDriver())
                {
                    driver.Form.Show();
                    driver.Get<NumericUpDown>("numIterationsBetweenReports").Value = 7;
                    driver.Click("MnuExitClick");
                    Assert.True(driver.Form.IsDisposed);
                }

                using (var driver = new MainFormDriver())
                {
                    driver.Form.Show();
                    Assert.Equal(7, driver.Get<NumericUpDown>("numIterationsBetweenReports").Value);
                }
            }
            finally
            {
                File.Delete(config);
            }
        }
        [Fact]
        public void CreatedNetworkUsesItsBiasWeightsOnlyWhenBiasIsChecked()
        {
            foreach (bool useBias in new[] { true, false })
            {
                using (var driver = new MainFormDriver())
                {
                    driver.Form.Show();
                    driver.Click("MnuNewClick");
                    driver.Get<TabControl>("tabControl1").SelectedIndex = 4;
                    driver.Get<CheckBox>("chkUseBias").Checked = useBias;

                    driver.Click("BtnCreateNeuralNetworkClick");

                    NeuralNetwork network = driver.Get<NeuralNetwork>("network");
                    Assert.True(driver.Get<Button>("btnTrainNetwork").Visible);
                    Assert.True(driver.Get<ToolStripMenuItem>("mnuSaveTrainedNetwork").Enabled);
                    double before = network.Calculate(new[] { 0.5 })[0];
                    // The last row of each weight matrix belongs to the bias neuron.
                    network.WeightsInputHidden[1, 0] += 1;
                    network.WeightsHiddenOutput[network.NumHidden - 1, 0] += 1;
                    double after = network.Calculate(new[] { 0.5 })[0];
                    Assert.Equal(useBias, before != after);
                }
            }
        }
    }
}
