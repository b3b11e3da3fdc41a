/*
 * Drives the main window as a user would, through MainFormDriver, which invokes its private
 * handlers by reflection, reads its private fields, and answers each message box with its Answer
 * while recording the box's text in Messages. The tests cover the column layout, captions, saving
 * and opening documents, normalization, training and its abort, error logging, drawing the
 * architecture, and the prompts when a modified document is closed. Where a grid must behave as it
 * does on screen, a test shows the form, selects the tab and calls Application.DoEvents before
 * acting. The settings file and error.log, both written beside the executable, are deleted in
 * finally blocks so they do not carry into later tests.
 */
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using neuralnet;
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
                // With no document open, the title is only the program name.
                Assert.Equal("Neuro simulator", driver.Form.Text);
                Assert.Equal(new[] { "File", "Help" }, new[] { driver.Form.MainMenuStrip.Items[0].Text, driver.Form.MainMenuStrip.Items[1].Text });
                foreach (string grid in new[] { "dgvTrain", "dgvGeneralization", "dgvValidation" })
                {
                    // Every dataset grid starts with one input and one output column; column names
                    // have no space, unlike the default caption texts.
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
                // New names the document noname00.nsm, shows the tabs and fills the caption row
                // with one default caption per column, inputs first.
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

                // Each numeric change rebuilds the grids and marks the document modified, which
                // puts an asterisk in front of the title.
                driver.Get<NumericUpDown>("numInputs").Value = 2;
                driver.Get<NumericUpDown>("numOutputs").Value = 2;

                Assert.Equal("*noname00.nsm - Neuro simulator", driver.Form.Text);
                foreach (string grid in new[] { "dgvTrain", "dgvGeneralization", "dgvValidation", "dgvCaptions" })
                {
                    // Two inputs plus two outputs give four columns, with outputs after inputs, so
                    // index 3 carries the header of the second output.
                    Assert.Equal(4, driver.Grid(grid).Columns.Count);
                    Assert.Equal("Output 1", driver.Grid(grid).Columns[3].HeaderText);
                }
                Assert.Equal(2, driver.Grid("dgvInputs").Columns.Count);
                Assert.Equal(2, driver.Grid("dgvOutputs").Columns.Count);
                // In the caption row the second cell now belongs to the second input, which pushes
                // the outputs to the right.
                Assert.Equal("Input 1", driver.Grid("dgvCaptions").Rows[0].Cells[1].FormattedValue);
                // The rebuilt grid holds only its new row.
                Assert.Equal(0, driver.Grid("dgvTrain").NewRowIndex);
            }
        }

        [Fact]
        public void UpdatedCaptionsBecomeTheColumnHeaders()
        {
            using (var driver = new MainFormDriver())
            {
                // The caption row lists inputs then outputs, so with one of each, cell 0 names the
                // input and cell 1 names the output.
                driver.Grid("dgvCaptions").Rows[0].Cells[0].Value = "Speed";
                driver.Grid("dgvCaptions").Rows[0].Cells[1].Value = "Distance";

                // The update copies the input caption to column 0 of each dataset grid and of
                // dgvInputs, and copies the output caption to the output column of the dataset
                // grids and to column 0 of dgvOutputs.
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
                    // Values are kept as text in the grid; 3,5 uses the comma decimal of the
                    // culture the driver sets.
                    driver.AddRows("dgvTrain", new[] { "1", "2" }, new[] { "3,5", "4" });
                    driver.AddRows("dgvValidation", new[] { "5", "6" });
                    driver.Get<NumericUpDown>("numHidden").Value = 4;
                    // Index 2 of the activation list reads back below as bipolar sigmoid.
                    driver.Get<ComboBox>("cboActivationFunction").SelectedIndex = 2;
                    driver.Get<NumericUpDown>("numAlpha").Value = 1.5m;
                    driver.Get<CheckBox>("chkUseBias").Checked = true;
                    driver.Get<NumericUpDown>("numMaxEpochs").Value = 500;
                    driver.Get<TextBox>("txtDesiredError").Text = "0,05";
                    // SaveXML is called directly with the path, bypassing the menu.
                    driver.Call("SaveXML", path);
                }

                using (var driver = new MainFormDriver())
                {
                    // A fresh window with a document open and the training tab on screen, so the
                    // load has to replace grids that are already shown.
                    driver.Click("MnuNewClick");
                    driver.Form.Show();
                    driver.Get<TabControl>("tabControl1").SelectedIndex = 1;
                    Application.DoEvents();

                    driver.Call("LoadXML", path);

                    Assert.Equal("Speed", driver.Grid("dgvCaptions").Rows[0].Cells[0].FormattedValue);
                    Assert.Equal("Speed", driver.Grid("dgvTrain").Columns[0].HeaderText);
                    // The two saved rows plus the grid's new row.
                    Assert.Equal(3, driver.Grid("dgvTrain").Rows.Count);
                    // The cell comes back as the saved text 3,5.
                    Assert.Equal("3,5", driver.Grid("dgvTrain").Rows[1].Cells[0].FormattedValue);
                    // The generalization grid was saved empty, so it holds only its new row.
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
                // The largest absolute input is 20 and the largest output is 200; these become the
                // normalization factors.
                driver.AddRows("dgvTrain", new[] { "10", "200" }, new[] { "-20", "100" });
                driver.Click("BtnCreateNeuralNetworkClick");
                // SetupData computes the factors from the training grid, and the calculation below
                // is expected to use them.
                driver.Call("SetupData");
                driver.Form.Show();
                driver.Get<TabControl>("tabControl1").SelectedIndex = 6;
                Application.DoEvents();
                // Two typed rows, which are checked below as output rows 0 and 1.
                driver.TypeRow("dgvInputs", "5");
                driver.TypeRow("dgvInputs", "-15");

                driver.Click("BtnCalculateClick");

                NeuralNetwork network = driver.Get<NeuralNetwork>("network");
                double[] inputs = { 5, -15 };
                for (int i = 0; i < inputs.Length; i++)
                {
                    // Inputs are scaled by 0.8 / 20 (the largest input), outputs back by 200 / 0.8.
                    double expected = network.Calculate(new[] { 0.8 * inputs[i] / 20 })[0] * 200 / 0.8;
                    // The output cell holds text with six decimals, formatted under the
                    // comma-decimal culture, so the expected value is formatted the same way.
                    Assert.Equal(expected.ToString("#0.000000"), driver.Grid("dgvOutputs").Rows[i].Cells[0].Value);
                }
                // A successful calculation opens no message box.
                Assert.Empty(driver.Messages);
            }
        }
        [Fact]
        public void SettingsWrittenOnExitAreReadAtTheNextStart()
        {
            // The settings file sits beside the executable and outlives the window, so it is
            // deleted afterwards to keep later tests from reading it.
            string config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "neurosimulator.cfg");
            try
            {
                using (var driver = new MainFormDriver())
                {
                    driver.Form.Show();
                    driver.Get<NumericUpDown>("numIterationsBetweenReports").Value = 7;
                    // Exit writes the settings and disposes the window.
                    driver.Click("MnuExitClick");
                    Assert.True(driver.Form.IsDisposed);
                }

                using (var driver = new MainFormDriver())
                {
                    driver.Form.Show();
                    // A new window reads the value that was written at exit.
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
            // Each case gets a fresh window, so the bias setting of one case cannot carry into the
            // other.
            foreach (bool useBias in new[] { true, false })
            {
                using (var driver = new MainFormDriver())
                {
                    driver.Form.Show();
                    driver.Click("MnuNewClick");
                    driver.Get<TabControl>("tabControl1").SelectedIndex = 4;
                    // Bias is set before the network is created, because creation takes it from
                    // the checkbox.
                    driver.Get<CheckBox>("chkUseBias").Checked = useBias;

                    driver.Click("BtnCreateNeuralNetworkClick");

                    NeuralNetwork network = driver.Get<NeuralNetwork>("network");
                    // Creating a network reveals the Train button and enables saving the trained
                    // network.
                    Assert.True(driver.Get<Button>("btnTrainNetwork").Visible);
                    Assert.True(driver.Get<ToolStripMenuItem>("mnuSaveTrainedNetwork").Enabled);
                    // The default document has one input, so a single value is fed.
                    double before = network.Calculate(new[] { 0.5 })[0];
                    // The last row of each weight matrix belongs to the bias neuron.
                    network.WeightsInputHidden[1, 0] += 1;
                    network.WeightsHiddenOutput[network.NumHidden - 1, 0] += 1;
                    double after = network.Calculate(new[] { 0.5 })[0];
                    // Raising both bias weights changes the output only when bias is in use.
                    Assert.Equal(useBias, before != after);
                }
            }
        }
        /// <summary>
        /// Shared by the tests that check what failing handlers write to the log.
        /// </summary>
        private static readonly string ErrorLog = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "error.log");

        [Fact]
        public void DatasetRowsAreNormalisedByTheTrainingData()
        {
            using (var driver = new MainFormDriver())
            {
                // Training inputs 2 and -4 give factor 4, and outputs 10 and 5 give factor 10; all
                // three grids are scaled by these factors.
                driver.AddRows("dgvTrain", new[] { "2", "10" }, new[] { "-4", "5" });
                driver.AddRows("dgvGeneralization", new[] { "1", "20" });
                driver.AddRows("dgvValidation", new[] { "4", "0" });

                driver.Call("SetupData");

                // 2 / 4 × 0.8 = 0.4 and 10 / 10 × 0.8 = 0.8.
                Assert.Equal(new[] { 0.4, 0.8 }, driver.Get<double[][]>("trainData")[0]);
                // The factors come from the training data only, so 20 / 10 × 0.8 = 1.6 exceeds the
                // 0.8 that the training rows reach.
                Assert.Equal(new[] { 0.2, 1.6 }, driver.Get<double[][]>("generalizationData")[0]);
                // 4 / 4 × 0.8 = 0.8, and 0 stays 0.
                Assert.Equal(new[] { 0.8, 0.0 }, driver.Get<double[][]>("validationData")[0]);
            }
        }

        [Fact]
        public void ArchitectureViewDrawsNodesBiasSquaresAndLabel()
        {
            using (var driver = new MainFormDriver())
            {
                // Both drawings share one window; the bias square exists only in the drawing with
                // bias.
                foreach (bool useBias in new[] { true, false })
                {
                    using (Bitmap bitmap = Draw(driver, 2, 3, 1, useBias))
                    {
                        // The input bias square's top edge runs at y = 302 - 40 - 10.
                        Assert.Equal(useBias, bitmap.GetPixel(130, 252).ToArgb() == Color.Red.ToArgb());
                    }
                }
                // The label follows the last drawing, which had no bias.
                Assert.Equal("Architecture: 2-3-1", driver.Get<Label>("lblArchitecture").Text);
                // The bitmap is discarded at once; only the label text matters here.
                Draw(driver, 2, 3, 1, true).Dispose();
                Assert.Equal("Architecture: 2-3-1 with bias nodes", driver.Get<Label>("lblArchitecture").Text);

                // Node size follows the largest layer: 40 px below 6 nodes, 30 below 8, else 20.
                foreach (int[] layerAndSize in new[] { new[] { 5, 40 }, new[] { 7, 30 }, new[] { 12, 20 } })
                {
                    int nodes = layerAndSize[0], size = layerAndSize[1];
                    using (Bitmap bitmap = Draw(driver, 1, nodes, 1, false))
                    {
                        // The single input node is centred at y = 10 + height / 2 - size / 2; its left edge is at 110 - size.
                        int y = 10 + driver.Get<Panel>("panArchitecture").Height / 2 - size / 2, x = 0;
                        // Scans right along the node's middle row until the first non-white pixel,
                        // which is the node's left edge: 70 for 5 nodes, 80 for 7 and 90 for 12.
                        while (bitmap.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                        {
                            x++;
                        }
                        Assert.Equal(110 - size, x);
                    }
                }
            }
        }

        /// <summary>
        /// Renders the architecture into a 440 × 303 bitmap by calling the private paint routine
        /// with PaintEventArgs over the bitmap's Graphics, which is disposed before returning; the
        /// caller disposes the bitmap.
        /// </summary>
        private static Bitmap Draw(MainFormDriver driver, int inputs, int hidden, int outputs, bool useBias)
        {
            Bitmap bitmap = new Bitmap(440, 303);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                driver.Call("DrawNetworkArchitecture", inputs, hidden, outputs, useBias, new PaintEventArgs(graphics, new Rectangle(0, 0, 440, 303)));
            }
            return bitmap;
        }

        /// <summary>
        /// Builds a document in which each output equals its input, with one validation row and no
        /// generalization rows; a desired error of 0 is not reached, so training lasts the given
        /// number of rounds. The caller disposes the driver.
        /// </summary>
        private static MainFormDriver TrainingDocument(string maxRounds)
        {
            var driver = new MainFormDriver();
            driver.Click("MnuNewClick");
            driver.AddRows("dgvTrain", new[] { "1", "1" }, new[] { "2", "2" }, new[] { "4", "4" });
            driver.AddRows("dgvValidation", new[] { "3", "3" });
            driver.Get<NumericUpDown>("numMaxEpochs").Value = decimal.Parse(maxRounds);
            driver.Get<TextBox>("txtDesiredError").Text = "0";
            driver.Click("BtnCreateNeuralNetworkClick");
            return driver;
        }

        [Fact]
        public void TrainRunsTheRoundsAndReportsEachNonEmptySet()
        {
            using (var driver = TrainingDocument("50"))
            {
                // The handler returns only after training ends and its result message has been
                // answered.
                driver.Click("BtnTrainNetworkClick");

                Assert.Equal(new[] { "Network training ended" }, driver.Messages);
                // The round counter shows the final round.
                Assert.Equal("50", driver.Get<TextBox>("txtEpoch").Text);
                string report = driver.Get<TextBox>("txtResults").Text;
                Assert.Contains("Training success in 50 training rounds.", report);
                Assert.Contains("Mean square error at normalized training dataset:", report);
                Assert.Contains("Mean square error at normalized validation dataset:", report);
                // The generalization set is empty, so no line reports on it.
                Assert.DoesNotContain("generalization", report);
                // The button caption returns to Train once training is over.
                Assert.Equal("Train", driver.Get<Button>("btnTrainNetwork").Text);
            }
        }

        [Fact]
        public void TrainIsAbortedByASecondClick()
        {
            using (var driver = TrainingDocument("1000000"))
            using (var click = new Timer { Interval = 200 })
            {
                // A Windows Forms timer ticks on the UI thread, so this second click can arrive
                // only while training processes window messages.
                click.Tick += (sender, e) => { click.Stop(); driver.Click("BtnTrainNetworkClick"); };
                click.Start();

                // Starts training; this call returns once the second click has stopped it.
                driver.Click("BtnTrainNetworkClick");

                Assert.Equal(new[] { "Training aborted" }, driver.Messages);
                // An aborted run writes no report.
                Assert.Equal("", driver.Get<TextBox>("txtResults").Text);
                Assert.Equal("Train", driver.Get<Button>("btnTrainNetwork").Text);
                // The epochs field shows that training stopped after at least one round and before
                // the limit.
                Assert.InRange(driver.Get<long>("epochs"), 1, 999999);
            }
        }

        [Fact]
        public void TrainOnEmptyDataShowsAnErrorAndLogsIt()
        {
            // Removing the log first lets the pattern below match a single entry against the whole
            // file.
            File.Delete(ErrorLog);
            try
            {
                using (var driver = new MainFormDriver())
                {
                    // No rows were added, so training runs on empty data.
                    driver.Click("BtnCreateNeuralNetworkClick");

                    driver.Click("BtnTrainNetworkClick");

                    Assert.Equal(new[] { "Error on training data" }, driver.Messages);
                    Assert.Equal("Train", driver.Get<Button>("btnTrainNetwork").Text);
                    // One entry: a bracketed timestamp with the ERROR line, then a DETAILS line,
                    // each ended by CR LF.
                    Assert.Matches(new Regex(@"^\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\] ERROR: Error on training data\r\nDETAILS: .+\r\n$"), File.ReadAllText(ErrorLog));

                    // Desired-error text that is not a number ends in the same message.
                    driver.Get<TextBox>("txtDesiredError").Text = "none";
                    driver.Click("BtnTrainNetworkClick");

                    Assert.Equal(new[] { "Error on training data", "Error on training data" }, driver.Messages);
                    // Either failure restores the button caption.
                    Assert.Equal("Train", driver.Get<Button>("btnTrainNetwork").Text);
                }
            }
            finally
            {
                File.Delete(ErrorLog);
            }
        }

        [Fact]
        public void CalculateRejectsTextThatIsNoNumber()
        {
            try
            {
                using (var driver = new MainFormDriver())
                {
                    // One training row is enough to create the network and compute the factors.
                    driver.AddRows("dgvTrain", new[] { "1", "1" });
                    driver.Click("BtnCreateNeuralNetworkClick");
                    driver.Call("SetupData");
                    // The text in the input grid does not parse as a number.
                    driver.AddRows("dgvInputs", new[] { "one" });

                    driver.Click("BtnCalculateClick");

                    Assert.Equal(new[] { "Invalid input data. Enter only float values." }, driver.Messages);
                    // The failure is also written to the log, which the finally block removes.
                    Assert.Contains("ERROR: Error on calculating", File.ReadAllText(ErrorLog));
                }
            }
            finally
            {
                File.Delete(ErrorLog);
            }
        }

        [Fact]
        public void OpenRefusesAFileThatIsNoSimulationFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                // A settings-shaped file rather than a simulation document; any exception type is
                // accepted, and the driver unwraps the reflection wrapper so the handler's own
                // exception is seen.
                File.WriteAllText(path, "<CONFIG><Display><IterationsBetweenReports>5</IterationsBetweenReports></Display></CONFIG>");
                using (var driver = new MainFormDriver())
                {
                    Assert.ThrowsAny<System.Exception>(() => driver.Call("LoadXML", path));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SavedNetworkCalculatesAsTheCreatedOne()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (var driver = new MainFormDriver())
                {
                    driver.Get<CheckBox>("chkUseBias").Checked = true;
                    driver.Click("BtnCreateNeuralNetworkClick");
                    NeuralNetwork network = driver.Get<NeuralNetwork>("network");

                    // With bias checked, Save and Load round-trip the bias weights as well, so the
                    // output for 0.3 matches exactly.
                    network.Save(path);

                    Assert.Equal(network.Calculate(new[] { 0.3 })[0], NeuralNetwork.Load(path).Calculate(new[] { 0.3 })[0]);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ModifiedDocumentAsksToSaveAndCancelKeepsIt()
        {
            using (var driver = new MainFormDriver())
            {
                driver.Form.Show();
                driver.Click("MnuNewClick");
                // Cancel answers every save prompt from here on.
                driver.Answer = DialogResult.Cancel;

                // Closing the document and closing the window each ask once, and Cancel keeps both
                // open.
                driver.Click("MnuCloseClick");
                driver.Form.Close();

                Assert.Equal(new[] { "Current data was modified. Save?", "Current data was modified. Save?" }, driver.Messages);
                Assert.True(driver.Get<TabControl>("tabControl1").Visible);
                Assert.False(driver.Form.IsDisposed);

                // Yes with a save that fails keeps the document and the window as well.
                driver.Set("currentFilename", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "data.nsm"));
                // Yes tries to save into a directory that does not exist, so each prompt is
                // followed by a save error.
                driver.Answer = DialogResult.Yes;
                driver.Messages.Clear();
                driver.Click("MnuCloseClick");
                driver.Form.Close();

                Assert.Equal(new[] { "Current data was modified. Save?", "Error on saving data", "Current data was modified. Save?", "Error on saving data" }, driver.Messages);
                Assert.True(driver.Get<TabControl>("tabControl1").Visible);
                Assert.False(driver.Form.IsDisposed);

                // No discards the changes: the tabs hide and the title drops the document name.
                driver.Answer = DialogResult.No;
                driver.Click("MnuCloseClick");

                Assert.False(driver.Get<TabControl>("tabControl1").Visible);
                Assert.Equal("Neuro simulator", driver.Form.Text);
            }
        }

        [Fact]
        public void AboutDescribesTheProgram()
        {
            using (var driver = new MainFormDriver())
            {
                driver.Click("MnuAboutClick");

                // About shows its text in a message box, which the driver records.
                Assert.Equal(new[] { "Universal neural network simulator" }, driver.Messages);
            }
        }
    }
}
