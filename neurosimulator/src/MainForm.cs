/*
 * Hosts a single window where the user defines numeric datasets in grids, builds a three-layer
 * neural network, trains it and runs it on new inputs. Grid contents pass through SetupData into
 * jagged double arrays. These are scaled with factors taken from the training rows and handed to a
 * DataReader that feeds the trainer. The same factors scale inputs and unscale outputs on the
 * Calculations tab. Project state round-trips through SaveXML and LoadXML, which must agree on
 * element and attribute order because loading reads by position. The change, save and close
 * handlers keep the modified flag, currentFilename and the title bar in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using neuralnet;
using neuralnet.ActivationFunctions;
using neurosimulator.routines;
using neurosimulator.utils;

namespace neurosimulator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The network being worked on. BtnCreateNeuralNetworkClick and MnuLoadTrainedNetworkClick
        /// replace it. Training, calculation, the test report and network saving all use whichever
        /// instance is current.
        /// </summary>
        private NeuralNetwork network;
        /// <summary>
        /// Rebuilt on every training run, so the OnTrain and OnTrainDone handlers are attached to a
        /// fresh trainer each time.
        /// </summary>
        private NeuralNetworkTrainer trainer;
        /// <summary>
        /// Holds the datasets of the latest training run. GenerateTestReport reads it, so
        /// BtnTrainNetworkClick must have filled it before a report is produced.
        /// </summary>
        private DataReader reader;
        /// <summary>
        /// Training grid rows as doubles, input columns first and output columns after, without the
        /// grid's new-row placeholder. SetupData normalizes these rows in place.
        /// </summary>
        private double[][] trainData;
        private double[][] generalizationData;
        private double[][] validationData;
        /// <summary>
        /// One scaling factor per input column and one per output column, computed from the
        /// training rows only. BtnCalculateClick reuses them. They stay null until SetupData first
        /// runs.
        /// </summary>
        private double[] normalizationFactorsInput;
        private double[] normalizationFactorsOutput;

        /// <summary>
        /// Flipped on each Train click and true while a run is going. A second click during a run
        /// therefore takes the abort branch instead of starting another run.
        /// </summary>
        private bool inLearningProgress = false;
        /// <summary>
        /// Set by the abort click and handed to the trainer from OnTrain. Cleared at the start of
        /// each run and again in OnTrainDone after an aborted run.
        /// </summary>
        private bool trainingAborted = false;

        /// <summary>
        /// Last epoch and error reported by the trainer. The epoch count is printed in the test
        /// report.
        /// </summary>
        private long epochs;
        private double mse;

        /// <summary>
        /// Counter used to build noname placeholder filenames. Only MnuNewClick increments it.
        /// </summary>
        private int newFileCount;
        /// <summary>
        /// Full path of the current project, or a noname placeholder. MnuSaveClick checks its first
        /// six characters to decide whether to ask for a path.
        /// </summary>
        private string currentFilename;
        /// <summary>
        /// True when the data differs from the last save or load. It drives the save prompts on
        /// New, Open, Close and window close.
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// Second hidden-layer size. No control edits it: LoadXML reads it and SaveXML writes it
        /// back unchanged.
        /// </summary>
        private int numHidden2 = 1;
        
        private EventLogger logger;

        /// <summary>
        /// Entry 0 is a placeholder, so combo box index i maps to entry i + 1. SaveXML writes these
        /// names and LoadXML searches them.
        /// </summary>
        private string[] activation_functions =
        {
            "none", 
            "linear", 
            "sigmoid",             
            "bipolar sigmoid"            
        };

        public MainForm()
        {            
            // Must come first, because UpdateGridViews reads the numeric controls created here.
            InitializeComponent();

            // Handlers that catch exceptions write the message to error.log in the executable's
            // folder.
            logger = new EventLogger(System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "error.log"));

            // Builds the initial columns, so each dataset grid has its placeholder row before any
            // load or calculation clones it.
            UpdateGridViews();
        }

        //
        // Defining methods used by network trainer 
        // 		

        private void OnTrain(object sender, EventArgs args)
        {
            TrainingArgs ta = args as TrainingArgs;

            // Read on every call, so changing the reporting interval takes effect during a running
            // training.
            int cycles = (int)this.numIterationsBetweenReports.Value;

            // Stored on every epoch, not just on reporting ones, so the report shows the true
            // final epoch.
            epochs = ta.epoch;
            mse = ta.mse;

            // With cycles set to 100, the text boxes refresh and the abort flag is handed over
            // only at epochs 100, 200 and so on. Between those epochs the window is not pumped, so
            // an Abort click waits until the next multiple.
            if (ta.epoch % cycles == 0)
            {
                txtEpoch.Text = String.Format("{0}", ta.epoch);
                txtError.Text = String.Format("{0:#0.000000}", ta.mse);

                // The only point where the abort request reaches the trainer.
                ta.abort = trainingAborted;

                // Processes pending window messages, including a click on Abort. That click
                // re-enters BtnTrainNetworkClick, which sets trainingAborted before the next
                // report passes it on.
                Application.DoEvents();
            }
        }

        private void OnTrainDone(object sender)
        {            
            // Resets the toggle so that the next click on the button starts a new run.
            inLearningProgress = false;
            btnTrainNetwork.Text = "Train";

            // An aborted run gets no report, and the flag is cleared so the next run starts clean.
            if (trainingAborted)
            {
                MessageBox.Show("Training aborted", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                trainingAborted = false;
            }
            else
            {
                MessageBox.Show("Network training ended", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Produced only after a complete run, using the reader and network of that run.
                GenerateTestReport();
            }            
        }

        //
        // General utility methods
        //

        private void SetupData()
        {
            int num_inputs = (int)numInputs.Value;
            int num_outputs = (int)numOutputs.Value;

            normalizationFactorsInput = new double[num_inputs];
            normalizationFactorsOutput = new double[num_outputs];

            // Each grid's last row is the new-row placeholder, hence Count - 1. A grid showing 4
            // rows yields 3 data rows, and a grid with only the placeholder yields an empty array.
            trainData = new double[dgvTrain.Rows.Count - 1][];
            generalizationData = new double[dgvGeneralization.Rows.Count - 1][];
            validationData = new double[dgvValidation.Rows.Count - 1][];

            // Column counts come from the grids, so each row holds inputs followed by outputs, in
            // the layout built by UpdateGridViews.
            int trainCols = dgvTrain.Columns.Count;
            int genCols = dgvGeneralization.Columns.Count;
            int valCols = dgvValidation.Columns.Count;

            int trainRows = trainData.Length;
            int genRows = generalizationData.Length;
            int valRows = validationData.Length;

            for (int i = 0; i < trainRows; i++)
            {
                trainData[i] = new double[trainCols];
            }
            for (int i = 0; i < genRows; i++)
            {
                generalizationData[i] = new double[genCols];
            }
            for (int i = 0; i < valRows; i++)
            {
                validationData[i] = new double[valCols];
            }

            for (int r = 0; r < trainRows; r++)
            {
                for (int c = 0; c < trainCols; c++)
                {
                    trainData[r][c] = Convert.ToDouble(dgvTrain.Rows[r].Cells[c].FormattedValue.ToString());
                }
            }
            for (int r = 0; r < genRows; r++)
            {
                for (int c = 0; c < genCols; c++)
                {
                    generalizationData[r][c] = Convert.ToDouble(dgvGeneralization.Rows[r].Cells[c].FormattedValue.ToString());
                }
            }
            for (int r = 0; r < valRows; r++)
            {
                for (int c = 0; c < valCols; c++)
                {
                    validationData[r][c] = Convert.ToDouble(dgvValidation.Rows[r].Cells[c].FormattedValue.ToString());
                }
            }

            // calculate normalization values and normalize all data
            MatrixRoutines.CalculateNormalizationValues(trainData, num_inputs, num_outputs, normalizationFactorsInput, normalizationFactorsOutput);

            // Factors come only from the training rows. The same factors are applied to all three
            // sets so they share one scale. Empty sets are skipped.
            if (trainData.Length > 0)
                MatrixRoutines.NormalizeData(trainData, num_inputs, num_outputs, normalizationFactorsInput, normalizationFactorsOutput);
            if (generalizationData.Length > 0)
                MatrixRoutines.NormalizeData(generalizationData, num_inputs, num_outputs, normalizationFactorsInput, normalizationFactorsOutput);
            if (validationData.Length > 0)
                MatrixRoutines.NormalizeData(validationData, num_inputs, num_outputs, normalizationFactorsInput, normalizationFactorsOutput);
        }

        private void UpdateGridViews()
        {
            // Rebuilds every grid's columns from the two counts. Clearing columns drops all typed
            // rows, which is why the settings tab warns about it. Columns always run inputs first,
            // then outputs, so index c below num_inputs is an input everywhere in this class.
            int num_inputs = (int)numInputs.Value;
            int num_outputs = (int)numOutputs.Value;

            // Must run before the column clears below.
            ReleaseCurrentCells();
            dgvTrain.Columns.Clear();
            dgvGeneralization.Columns.Clear();
            dgvValidation.Columns.Clear();
            dgvInputs.Columns.Clear();
            dgvOutputs.Columns.Clear();
            dgvCaptions.Columns.Clear();

            string colName, colCaption;

            for (int i = 0; i < num_inputs; i++)
            {
                colName = String.Format("Input{0}", i);
                colCaption = String.Format("Input {0}", i);

                dgvTrain.Columns.Add(colName, colCaption);
                dgvGeneralization.Columns.Add(colName, colCaption);
                dgvValidation.Columns.Add(colName, colCaption);

                dgvInputs.Columns.Add(colName, colCaption);
                dgvCaptions.Columns.Add(colName, colCaption);
            }
            for (int i = 0; i < num_outputs; i++)
            {
                colName = String.Format("Output{0}", i);
                colCaption = String.Format("Output {0}", i);

                dgvTrain.Columns.Add(colName, colCaption);
                dgvGeneralization.Columns.Add(colName, colCaption);
                dgvValidation.Columns.Add(colName, colCaption);

                dgvOutputs.Columns.Add(colName, colCaption);
                dgvCaptions.Columns.Add(colName, colCaption);
            }
            // A single row holds the editable captions. With 2 inputs and 1 output, cells 0 and 1
            // read "Input 0" and "Input 1", and cell 2 reads "Output 0".
            dgvCaptions.Rows.Add();

            for (int i = 0; i < num_inputs; i++)
            {
                colCaption = String.Format("Input {0}", i);
                dgvCaptions.Rows[0].Cells[i].Value = colCaption;
            }
            for (int i = 0; i < num_outputs; i++)
            {
                colCaption = String.Format("Output {0}", i);
                // Output captions are offset by num_inputs to match the column layout.
                dgvCaptions.Rows[0].Cells[i + num_inputs].Value = colCaption;
            }

        }

        // Mono's DataGridView adds no new-row placeholder when its columns are rebuilt while the
        // current cell sits on that row, so the current cells are released before a rebuild.
        private void ReleaseCurrentCells()
        {
            foreach (DataGridView grid in new DataGridView[] { dgvTrain, dgvGeneralization, dgvValidation, dgvInputs, dgvOutputs })
            {
                grid.CurrentCell = null;
            }
        }

        private void UpdateCaptions()
        {
            // Same rebuild as UpdateGridViews, except the headers come from the caption row.
            // dgvCaptions itself is not cleared, so it stays the source. Rows already typed into
            // the dataset grids are lost.
            int num_inputs = (int)numInputs.Value;
            int num_outputs = (int)numOutputs.Value;

            ReleaseCurrentCells();
            dgvTrain.Columns.Clear();
            dgvGeneralization.Columns.Clear();
            dgvValidation.Columns.Clear();
            dgvInputs.Columns.Clear();
            dgvOutputs.Columns.Clear();


            String colName;

            for (int i = 0; i < num_inputs; i++)
            {
                colName = String.Format("Input{0}", i);

                // FormattedValue turns an emptied caption cell into an empty header instead of
                // failing.
                dgvTrain.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i].FormattedValue.ToString()));
                dgvGeneralization.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i].FormattedValue.ToString()));
                dgvValidation.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i].FormattedValue.ToString()));

                dgvInputs.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i].FormattedValue.ToString()));
            }
            for (int i = 0; i < num_outputs; i++)
            {
                colName = String.Format("Output{0}", i);

                dgvTrain.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i + num_inputs].FormattedValue.ToString()));
                dgvGeneralization.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i + num_inputs].FormattedValue.ToString()));
                dgvValidation.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i + num_inputs].FormattedValue.ToString()));

                dgvOutputs.Columns.Add(colName, (dgvCaptions.Rows[0].Cells[i + num_inputs].FormattedValue.ToString()));
            }

        }

        private void DrawNetworkArchitecture(int numinputs, int numhidden, int numoutputs, bool usebias, PaintEventArgs e)
        {
            List<Rectangle> innerInputNodes = new List<Rectangle>();
            List<Rectangle> innerHiddenNodes = new List<Rectangle>();
            List<Rectangle> innerOutputNodes = new List<Rectangle>();
            Rectangle rect;

            int windowHeight = panArchitecture.Height;
            int drawnInputs = numinputs;
            int drawnHidden = numhidden;
            int drawnOutputs = numoutputs;
            // At most 300 nodes per layer are drawn, which bounds the loops and the line count.
            // The label still shows the full layer sizes.
            if (numinputs > 300)
                drawnInputs = 300;
            if (numhidden > 300)
                drawnHidden = 300;
            if (numoutputs > 300)
                drawnOutputs = 300;

            int[] inputNodeBottom = new int[drawnInputs];
            int[] hiddenNodeBottom = new int[drawnHidden];
            int[] outputNodeBottom = new int[drawnOutputs];

            int nodeDim1 = 40;
            int nodeDim2 = 40;
            int nodeDim3 = 40;

            // Vertical step per layer. With a panel height of 303 and 2 hidden nodes, the step is
            // 303 / 3 = 101.
            int inputDistance = windowHeight / (drawnInputs + 1);
            int hiddenDistance = windowHeight / (drawnHidden + 1);
            int outputDistance = windowHeight / (drawnOutputs + 1);

            int[] layerSizes = new int[] { numinputs, numhidden, numoutputs };
            // Node size follows the largest real layer, not the capped one. A largest layer below
            // 6 gives 40 pixels, 6 or 7 gives 30, and anything larger gives 20.
            int max = MatrixRoutines.MaxIntValue(layerSizes);

            // set nodeDim1-3
            if (max < 6)
            {
                nodeDim1 = 40;
            }
            else if (max < 8)
            {
                nodeDim1 = 30;
            }
            else if (max < 11)
            {
                nodeDim1 = 20;
            }
            else
            {
                nodeDim1 = 20;
            }

            nodeDim2 = nodeDim1;
            nodeDim3 = nodeDim1;




            for (int i = 0; i < drawnInputs; i++)
            {
                // Bottom edge of node i. With step 101, the bottoms are 111 and 212, so 40-pixel
                // nodes span 71 to 111 and 172 to 212.
                inputNodeBottom[i] = 10 + inputDistance * (i + 1);
            }
            for (int i = 0; i < drawnHidden; i++)
            {
                hiddenNodeBottom[i] = 10 + hiddenDistance * (i + 1);
            }
            for (int i = 0; i < drawnOutputs; i++)
            {
                outputNodeBottom[i] = 10 + outputDistance * (i + 1);
            }

            SolidBrush brush = new SolidBrush(Color.White);
            // Paints the whole panel area white before drawing. The size matches panArchitecture's
            // 440 by 303 client size.
            e.Graphics.FillRectangle(brush, 0, 0, 439, 302);
            brush.Dispose();

            // paint input nodes
            for (int i = 0; i < drawnInputs; i++)
            {
                // Input nodes have their right edge at x 110, hidden nodes at 219 and output nodes
                // at 329. Every connecting line below relies on these three x positions.
                innerInputNodes.Add(new Rectangle(110 - nodeDim1, inputNodeBottom[i] - nodeDim1, nodeDim1, nodeDim1));
                rect = innerInputNodes[i];
                e.Graphics.DrawEllipse(Pens.Green, rect);
            }

            // paint hidden nodes
            for (int i = 0; i < drawnHidden; i++)
            {
                innerHiddenNodes.Add(new Rectangle(219 - nodeDim2, hiddenNodeBottom[i] - nodeDim2, nodeDim2, nodeDim2));
                rect = innerHiddenNodes[i];
                e.Graphics.DrawEllipse(Pens.BlueViolet, rect);
            }

            // paint output nodes
            for (int i = 0; i < drawnOutputs; i++)
            {
                innerOutputNodes.Add(new Rectangle(329 - nodeDim3, outputNodeBottom[i] - nodeDim3, nodeDim3, nodeDim3));
                rect = innerOutputNodes[i];
                e.Graphics.DrawEllipse(Pens.Blue, rect);
            }

            // paint bias nodes
            if (usebias)
            {
                // Bias nodes are squares near the bottom, beside the input and hidden columns.
                // Each one is then wired to every hidden or output node respectively.
                e.Graphics.DrawRectangle(Pens.Red, 120, 302 - nodeDim1 - 10, nodeDim1, nodeDim1);
                e.Graphics.DrawRectangle(Pens.Red, 229, 302 - nodeDim2 - 10, nodeDim2, nodeDim2);
                for (int i = 0; i < drawnHidden; i++)
                {
                    e.Graphics.DrawLine(Pens.Black, 120 + nodeDim1, 302 - nodeDim1 / 2 - 10, 219 - nodeDim2, hiddenNodeBottom[i] - nodeDim2 / 2);
                }
                for (int i = 0; i < drawnOutputs; i++)
                {
                    e.Graphics.DrawLine(Pens.Black, 229 + nodeDim2, 302 - nodeDim2 / 2 - 10, 329 - nodeDim2, outputNodeBottom[i] - nodeDim3 / 2);
                }
            }

            // paint inputs to hidden nodes weights
            for (int i = 0; i < drawnInputs; i++)
            {
                for (int j = 0; j < drawnHidden; j++)
                {
                    // One line per input-hidden pair, from the input column's right edge to the
                    // hidden node's left edge, at vertical centres. At the 300-node cap this
                    // reaches 90,000 lines.
                    e.Graphics.DrawLine(Pens.Black, 110, inputNodeBottom[i] - nodeDim1 / 2, 219 - nodeDim2, hiddenNodeBottom[j] - nodeDim2 / 2);
                }
            }
            // paint hidden to output nodes weights
            for (int i = 0; i < drawnHidden; i++)
            {
                for (int j = 0; j < drawnOutputs; j++)
                {
                    e.Graphics.DrawLine(Pens.Black, 219, hiddenNodeBottom[i] - nodeDim2 / 2, 329 - nodeDim3, outputNodeBottom[j] - nodeDim3 / 2);
                }
            }

            if (usebias)
            {
                // Label text uses the uncapped counts.
                lblArchitecture.Text = String.Format("Architecture: {0}-{1}-{2} with bias nodes", numinputs, numhidden, numoutputs);
            }
            else
            {
                lblArchitecture.Text = String.Format("Architecture: {0}-{1}-{2}", numinputs, numhidden, numoutputs);
            }
        }

        private void GenerateTestReport()
        {
            // Builds the report from the reader's datasets. The errors are measured on normalized
            // data, and sets with no rows are left out.
            txtResults.Text = "";

            txtResults.Text = "                             NEURAL NETWORK TRAINING RESULTS\r\n\r\n";
            txtResults.Text += String.Format("Training success in {0} training rounds.\r\n", epochs);

            if (reader.TrainingDataset.dataSet.Count > 0)
            {
                txtResults.Text += String.Format("Mean square error at normalized training dataset:                           {0:#0.000000000}\r\n", network.GetSetMSE(reader.TrainingDataset));
            }
            if (reader.GeneralizationDataset.dataSet.Count > 0)
            {
                txtResults.Text += String.Format("Mean square error at normalized generalization dataset:                     {0:#0.000000000}\r\n", network.GetSetMSE(reader.GeneralizationDataset));
            }
            if (reader.ValidationDataset.dataSet.Count > 0)
            {
                txtResults.Text += String.Format("Mean square error at normalized validation dataset:                         {0:#0.000000000}\r\n", network.GetSetMSE(reader.ValidationDataset));
            }
        }

        //
        // Load/save methods
        //
        private void LoadSettings()
        {
            // The settings file sits beside the executable. If it is missing, the designer default
            // for the reporting interval stays.
            String filename = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "neurosimulator.cfg");

            if (System.IO.File.Exists(filename))
            {
                XmlDocument doc = new XmlDocument();
                // Without a resolver, Load does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(filename);

                XmlNodeList nl;

                nl = doc.GetElementsByTagName("Display");
                // Takes the first child of the first Display element, which relies on the element
                // order SaveSettings writes.
                numIterationsBetweenReports.Value = Convert.ToDecimal(nl[0].ChildNodes[0].InnerText);
            }
        }

        private void LoadXML(string inputFilename)
        {
            string colName, colCaption;

            // load XML
            XmlDocument doc = new XmlDocument();
            // Without a resolver, Load does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(inputFilename);

            XmlNodeList nl;

            // basic params
            nl = doc.GetElementsByTagName("BasicSettings");
            // Attributes are read by position, not by name, so this depends on SaveXML writing
            // NumInputs before NumOutputs. Setting a different value fires NumInputsValueChanged,
            // which rebuilds the grids and marks the data modified. MnuOpenClick clears the flag
            // afterwards.
            numInputs.Value = Convert.ToDecimal(nl[0].ChildNodes[0].Attributes[0].InnerText);
            numOutputs.Value = Convert.ToDecimal(nl[0].ChildNodes[0].Attributes[1].InnerText);

            int num_inputs = (int)this.numInputs.Value;
            int num_outputs = (int)this.numOutputs.Value;
            int num_col = num_inputs + num_outputs;

            string[] captions = new string[num_col];
            for (int i = 0; i < captions.Length; i++)
            {
                // Captions are the second child of BasicSettings, one attribute per column in
                // column order.
                captions[i] = nl[0].ChildNodes[1].Attributes[i].InnerText;
            }

            // train matrix
            nl = doc.GetElementsByTagName("TrainingDataset");

            // rows
            int num_rows = Convert.ToInt32(nl[0].Attributes[0].InnerText);
            // column setup
            ReleaseCurrentCells();
            // Columns are rebuilt with the loaded captions before any row is added, which also
            // drops any old rows.
            dgvTrain.Columns.Clear();
            for (int i = 0; i < num_inputs; i++)
            {
                colName = string.Format("Input{0}", i);
                colCaption = captions[i];

                dgvTrain.Columns.Add(colName, colCaption);
            }
            for (int i = 0; i < num_outputs; i++)
            {
                colName = string.Format("Output{0}", i);
                colCaption = captions[i + num_inputs];

                dgvTrain.Columns.Add(colName, colCaption);
            }
            // loading matrix data
            DataGridViewRow newrow;
            for (int row = 0; row < num_rows; row++)
            {
                // The placeholder row that appears once columns exist serves as a template, so
                // each new row has one cell per column. Attribute i of a Data element goes into
                // cell i.
                newrow = (DataGridViewRow)dgvTrain.Rows[0].Clone();
                for (int i = 0; i < newrow.Cells.Count; i++)
                {
                    newrow.Cells[i].Value = (nl[0].ChildNodes[row].Attributes[i].InnerText);
                }
                dgvTrain.Rows.Add(newrow);
            }

            // generalization matrix
            nl = doc.GetElementsByTagName("GeneralizationDataset");

            // rows
            num_rows = Convert.ToInt32(nl[0].Attributes[0].InnerText);
            // column setup
            dgvGeneralization.Columns.Clear();
            for (int i = 0; i < num_inputs; i++)
            {
                colName = string.Format("Input{0}", i);
                colCaption = captions[i];

                dgvGeneralization.Columns.Add(colName, colCaption);
            }
            for (int i = 0; i < num_outputs; i++)
            {
                colName = string.Format("Output{0}", i);
                colCaption = captions[i + num_inputs];

                dgvGeneralization.Columns.Add(colName, colCaption);
            } 
            for (int row = 0; row < num_rows; row++)
            {
                // Same template approach as the training grid, using this grid's own placeholder
                // row.
                newrow = (DataGridViewRow)dgvGeneralization.Rows[0].Clone();
                for (int i = 0; i < newrow.Cells.Count; i++)
                {
                    newrow.Cells[i].Value = (nl[0].ChildNodes[row].Attributes[i].InnerText);
                }
                dgvGeneralization.Rows.Add(newrow);
            }

            // validation matrix
            nl = doc.GetElementsByTagName("ValidationDataset");

            // rows
            num_rows = Convert.ToInt32(nl[0].Attributes[0].InnerText);
            // column setup
            dgvValidation.Columns.Clear();
            for (int i = 0; i < num_inputs; i++)
            {
                colName = string.Format("Input{0}", i);
                colCaption = captions[i];

                dgvValidation.Columns.Add(colName, colCaption);
            }
            for (int i = 0; i < num_outputs; i++)
            {
                colName = string.Format("Output{0}", i);
                colCaption = captions[i + num_inputs];

                dgvValidation.Columns.Add(colName, colCaption);
            }
            // The calculation grids and the caption row are refreshed here once, after the last
            // dataset's columns are in place.
            dgvInputs.Columns.Clear();
            dgvOutputs.Columns.Clear();
            for (int i = 0; i < num_inputs; i++)
            {
                colName = string.Format("Input{0}", i);
                colCaption = captions[i];

                dgvInputs.Columns.Add(colName, colCaption);
                // dgvCaptions must already have this many columns, built by the constructor or by
                // NumInputsValueChanged.
                dgvCaptions.Rows[0].Cells[i].Value = colCaption;
            }
            for (int i = 0; i < num_outputs; i++)
            {
                colName = string.Format("Output{0}", i);
                colCaption = captions[i + num_inputs];

                dgvOutputs.Columns.Add(colName, colCaption);
                dgvCaptions.Rows[0].Cells[i + num_inputs].Value = colCaption;
            }
            for (int row = 0; row < num_rows; row++)
            {
                newrow = (DataGridViewRow)dgvValidation.Rows[0].Clone();
                for (int i = 0; i < newrow.Cells.Count; i++)
                {
                    newrow.Cells[i].Value = (nl[0].ChildNodes[row].Attributes[i].InnerText);
                }
                dgvValidation.Rows.Add(newrow);
            }
                        
            // network and trainer params 
            nl = doc.GetElementsByTagName("NetworkAndTrainerSettings");

            // network
            numHidden.Value = Convert.ToDecimal(nl[0].ChildNodes[0].Attributes[0].InnerText);
            numHidden2 = Convert.ToInt32(nl[0].ChildNodes[0].Attributes[1].InnerText);
            String func = nl[0].ChildNodes[0].Attributes[2].InnerText;
            // Returns the first name containing the stored text, minus one for the placeholder
            // entry. "sigmoid" matches entry 2 and gives combo index 1. "bipolar sigmoid" matches
            // only entry 3 and gives 2. "none" gives -1, and an unknown name gives -2.
            int index = Array.FindIndex(activation_functions, x => x.Contains(func)) - 1;
            if (index < 0)
            {
                cboActivationFunction.SelectedIndex = -1;
                cboActivationFunction.Text = "(select function)";
            }
            else
            {
                cboActivationFunction.SelectedIndex = index;
            }
            numAlpha.Value = Convert.ToDecimal(nl[0].ChildNodes[0].Attributes[3].InnerText);
            // Compares against the exact strings that SaveXML writes.
            chkUseBias.Checked = nl[0].ChildNodes[0].Attributes[4].InnerText.Equals("True");

            // trainer
            numLearningRate.Value = Convert.ToDecimal(nl[0].ChildNodes[1].Attributes[0].InnerText);
            numMomentum.Value = Convert.ToDecimal(nl[0].ChildNodes[1].Attributes[1].InnerText);
            numMaxEpochs.Value = Convert.ToDecimal(nl[0].ChildNodes[1].Attributes[2].InnerText);
            // Kept as text and only parsed when training starts.
            txtDesiredError.Text = nl[0].ChildNodes[1].Attributes[3].InnerText;

        }

        private void SaveSettings()
        {
            // Overwrites the settings file beside the executable on every close.
            string filename = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "neurosimulator.cfg");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            XmlWriter writer = XmlWriter.Create(filename, settings);

            // Write document
            writer.WriteStartDocument();
            writer.WriteComment("This file is generated by the program. Do not modify.");

            writer.WriteStartElement("CONFIG");

            writer.WriteStartElement("Display");
            // The displayed text of the control is written, and LoadSettings parses it back with
            // Convert.ToDecimal.
            writer.WriteElementString("IterationsBetweenReports", this.numIterationsBetweenReports.Text);
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
           
        }

        private void SaveXML(string outputFilename)
        {
            // Writes ROOT with BasicSettings, the three datasets and NetworkAndTrainerSettings, in
            // the order LoadXML reads them by position. Reordering elements or attributes here
            // breaks loading.
            int num_inputs = (int)this.numInputs.Value;
            int num_outputs = (int)this.numOutputs.Value;

            int num_rows;
            string val;
            string usebias = this.chkUseBias.Checked ? "True" : "False";

            // prepare XML document for writing
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            XmlWriter writer = XmlWriter.Create(outputFilename, settings);

            // Write document
            writer.WriteStartDocument();
            writer.WriteComment("This file is generated by the program. Do not modify.");

            writer.WriteStartElement("ROOT");

            // basic settings

            writer.WriteStartElement("BasicSettings");

            writer.WriteStartElement("Datasets");
            // These are the controls' displayed texts in the current culture. LoadXML parses them
            // with Convert.ToDecimal, which also uses the current culture.
            writer.WriteAttributeString("NumInputs", this.numInputs.Text);
            writer.WriteAttributeString("NumOutputs", this.numOutputs.Text);
            writer.WriteEndElement();

            writer.WriteStartElement("Captions");
            for (int i = 0; i < dgvCaptions.Columns.Count; i++)
            {
                // Attribute names are dgvCaptions column names such as Input0 and Output0. LoadXML
                // ignores the names and reads by index.
                writer.WriteAttributeString(dgvCaptions.Columns[i].Name, dgvCaptions.Rows[0].Cells[i].FormattedValue.ToString());
            }
            writer.WriteEndElement();

            writer.WriteEndElement();

            // training dataset

            writer.WriteStartElement("TrainingDataset");

            num_rows = dgvTrain.Rows.Count;
            // NumData excludes the placeholder row, so a grid showing 6 rows writes 5.
            writer.WriteAttributeString("NumData", String.Format("{0}", num_rows - 1));
            for (int i = 0; i < num_rows - 1; i++)
            {
                writer.WriteStartElement("Data");
                for (int c = 0; c < num_inputs; c++)
                {
                    // Cell text is stored as shown, not parsed, so a non-numeric entry saves fine
                    // and only fails when training starts.
                    val = dgvTrain.Rows[i].Cells[c].FormattedValue.ToString();
                    writer.WriteAttributeString(String.Format("Input{0}", c), val);
                }
                for (int c = 0; c < num_outputs; c++)
                {
                    val = dgvTrain.Rows[i].Cells[c + num_inputs].FormattedValue.ToString();
                    writer.WriteAttributeString(String.Format("Output{0}", c), val);
                }
                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            // generalization dataset

            writer.WriteStartElement("GeneralizationDataset");

            num_rows = dgvGeneralization.Rows.Count;
            writer.WriteAttributeString("NumData", String.Format("{0}", num_rows - 1));
            for (int i = 0; i < num_rows - 1; i++)
            {
                writer.WriteStartElement("Data");
                for (int c = 0; c < num_inputs; c++)
                {
                    val = dgvGeneralization.Rows[i].Cells[c].FormattedValue.ToString();
                    writer.WriteAttributeString(String.Format("Input{0}", c), val);
                }
                for (int c = 0; c < num_outputs; c++)
                {
                    val = dgvGeneralization.Rows[i].Cells[c + num_inputs].FormattedValue.ToString();
                    writer.WriteAttributeString(String.Format("Output{0}", c), val);
                }
                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            // validation dataset

            writer.WriteStartElement("ValidationDataset");

            num_rows = dgvValidation.Rows.Count;
            writer.WriteAttributeString("NumData", String.Format("{0}", num_rows - 1));
            for (int i = 0; i < num_rows - 1; i++)
            {
                writer.WriteStartElement("Data");
                for (int c = 0; c < num_inputs; c++)
                {
                    val = dgvValidation.Rows[i].Cells[c].FormattedValue.ToString();
                    writer.WriteAttributeString(String.Format("Input{0}", c), val);
                }
                for (int c = 0; c < num_outputs; c++)
                {
                    val = dgvValidation.Rows[i].Cells[c + num_inputs].FormattedValue.ToString();
                    writer.WriteAttributeString(String.Format("Output{0}", c), val);
                }
                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            // network and trainer

            writer.WriteStartElement("NetworkAndTrainerSettings");

            // network settings
            writer.WriteStartElement("Network");
            writer.WriteAttributeString("HiddenNeurons1", this.numHidden.Text);
            writer.WriteAttributeString("HiddenNeurons2", String.Format("{0}", this.numHidden2));
            // SelectedIndex -1 writes "none", 0 writes "linear" and 2 writes "bipolar sigmoid".
            writer.WriteAttributeString("ActivationFunction", this.activation_functions[this.cboActivationFunction.SelectedIndex+1]);
            writer.WriteAttributeString("AlphaValue", this.numAlpha.Text);
            writer.WriteAttributeString("UseBias", usebias);                               

            writer.WriteEndElement();

            // training settings
            writer.WriteStartElement("Trainer");
            writer.WriteAttributeString("LearningRate", this.numLearningRate.Text);
            writer.WriteAttributeString("Momentum", this.numMomentum.Text);
            writer.WriteAttributeString("MaxTrainingRounds", this.numMaxEpochs.Text);
            writer.WriteAttributeString("DesiredMSE", this.txtDesiredError.Text);

            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();

        }

        //
        // Event handling
        //

        private void MnuExitClick(object sender, EventArgs e)
        {
            // Goes through FormClosing, so the save prompt still applies.
            Close();
        }

        private void BtnCreateNeuralNetworkClick(object sender, EventArgs e)
        {
            IActivationFunction function = null;

            int num_inputs = (int)this.numInputs.Value;
            int num_hidden = (int)this.numHidden.Value;
            int num_outputs = (int)this.numOutputs.Value;

            bool use_bias = this.chkUseBias.Checked;
            double alpha = (double)this.numAlpha.Value;

            // The combo index follows its item order: 0 is linear, 1 is sigmoid and 2 is bipolar
            // sigmoid. No selection leaves the function null. Alpha is passed to whichever
            // function is built.
            int activation_function_index = this.cboActivationFunction.SelectedIndex;

            switch (activation_function_index)
            {
                case 0:
                    function = new LinearFunction(alpha);
                    break;
                case 1:
                    function = new SigmoidFunction(alpha);
                    break;
                case 2:
                    function = new BipolarSigmoidFunction(alpha);
                    break;
                default:
                    function = null;
                    break;
            }

            network = new NeuralNetwork(num_inputs, num_hidden, num_outputs, function);
            // If the box is unchecked, Bias keeps whatever value the constructor gave it.
            if (use_bias) network.Bias = 1;

            // Swaps the buttons. Any later change to the layer or function controls swaps them
            // back and forces a new network.
            btnTrainNetwork.Visible = true;
            btnCalculate.Visible = true;
            btnCreateNeuralNetwork.Visible = false;

            mnuSaveTrainedNetwork.Enabled = true;
        }

        private void NumInputsValueChanged(object sender, EventArgs e)
        {
            // Shared by numInputs and numOutputs. A new count invalidates both the grid layout and
            // the network, so the grids are rebuilt, losing typed data, and the network must be
            // created again.
            UpdateGridViews();

            btnCreateNeuralNetwork.Visible = true;
            mnuSaveTrainedNetwork.Enabled = false;
            btnTrainNetwork.Visible = false;
            btnCalculate.Visible = false;

            modified = true;
            // A leading asterisk in the title marks unsaved changes.
            this.Text = String.Format("*{0} - Neuro simulator", Path.GetFileName(currentFilename));
        }

        private void BtnTrainNetworkClick(object sender, EventArgs e)
        {
            // These locals shadow the controls of the same name. The this. prefix below selects
            // the controls.
            int numInputs = (int)this.numInputs.Value;
            int numOutputs = (int)this.numOutputs.Value;

            double learningRate = (double)this.numLearningRate.Value;
            double momentum = (double)this.numMomentum.Value;
            long maxIterations = (long)this.numMaxEpochs.Value;

            // First click starts a run. A click arriving during the run through DoEvents in
            // OnTrain takes the else branch.
            inLearningProgress = !inLearningProgress;

            if (inLearningProgress)
            {
                try
                {
                    // Parsed with the current culture before any data conversion, so a bad desired
                    // error fails first.
                    double desiredError = Convert.ToDouble(this.txtDesiredError.Text);
                    btnTrainNetwork.Text = "Abort";
                    trainingAborted = false;

                    SetupData();

                    // A fresh reader each run, loaded only with the sets that have rows.
                    reader = new DataReader();

                    if (trainData.Length > 0)
                        reader.LoadTrainData(trainData, numInputs, numOutputs);
                    if (generalizationData.Length > 0)
                        reader.LoadGeneralizationData(generalizationData, numInputs, numOutputs);
                    if (validationData.Length > 0)
                        reader.LoadValidationData(validationData, numInputs, numOutputs);

                    trainer = new NeuralNetworkTrainer(network);
                    trainer.SetTrainingParameters(learningRate, momentum);
                    trainer.SetStoppingConditions(maxIterations, desiredError);
                    trainer.OnTrain += new TrainDelegate(this.OnTrain);
                    trainer.OnTrainDone += new TrainDoneDelegate(this.OnTrainDone);

                    // Only the training set drives training. The other sets are used by
                    // GenerateTestReport.
                    trainer.TrainNetwork(reader.TrainingDataset);
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Error on training data", "Training error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    logger.WriteError("Error on training data", ee.Message);
                    // No training ran, so the button is reset as OnTrainDone does.
                    inLearningProgress = false;
                    btnTrainNetwork.Text = "Train";
                }
            }
            else
            {
                // Only sets the flag. The trainer sees it at the next reporting epoch in OnTrain.
                btnTrainNetwork.Text = "Train";
                trainingAborted = true;
            }                       
        }

        private void MnuSaveAsClick(object sender, EventArgs e)
        {
            // The dialog starts at the current name. currentFilename and the title change only if
            // SaveXML returns without throwing.
            saveFileDialog1.FileName = currentFilename;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    SaveXML(saveFileDialog1.FileName);
                    currentFilename = saveFileDialog1.FileName;
                    modified = false;
                    this.Text = String.Format("{0} - Neuro simulator", Path.GetFileName(currentFilename));
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Error on saving data", "Save error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    logger.WriteError("Error on saving data", ee.Message);
                }
            }
        }

        private void MnuOpenClick(object sender, EventArgs e)
        {
            if (modified)
            {
                // Yes saves through MnuSaveClick and No discards. There is no cancel, so Open goes
                // ahead either way.
                if (MessageBox.Show("Current data was modified. Save?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MnuSaveClick(this, e);
                }
            }

            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If LoadXML throws part way through, the controls keep whatever it already
                    // set, while currentFilename and the menus stay unchanged.
                    LoadXML(openFileDialog1.FileName);
                    currentFilename = openFileDialog1.FileName;
                    this.Text = String.Format("{0} - Neuro simulator", Path.GetFileName(currentFilename));
                    // Set after LoadXML because loading itself fires change handlers that mark the
                    // data modified.
                    modified = false;

                    tabControl1.Visible = true;
                    mnuLoadTrainedNetwork.Enabled = true;
                    mnuSave.Enabled = true;
                    mnuSaveAs.Enabled = true;
                    mnuClose.Enabled = true;
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Input file is not valid simulation file", "Reading error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    logger.WriteError("Simulation file error", ee.Message);
                }
            }
        }

        private void NumHiddenValueChanged(object sender, EventArgs e)
        {
            // Shared by hidden count, alpha, activation function and bias controls. The network
            // must be recreated, and the panel is redrawn with the new layout.
            btnTrainNetwork.Visible = false;
            btnCalculate.Visible = false;
            btnCreateNeuralNetwork.Visible = true;

            modified = true;
            this.Text = String.Format("*{0} - Neuro simulator", Path.GetFileName(currentFilename));

            panArchitecture.Invalidate();
        }

        private void BtnCalculateClick(object sender, EventArgs e)
        {
            // One element per input column, reused across rows. numrows skips the placeholder row.
            double[] inputs = new double[dgvInputs.Columns.Count];
            double[] outputs;
            int numrows = dgvInputs.Rows.Count - 1;

            try
            {
                // The inputs array is reused for every row. Each row writes into the matching row
                // of dgvOutputs, which DgvInputsRowsAdded keeps in step with dgvInputs; Mono raises
                // no RowsAdded for rows the user types, so the counts are matched here as well.
                dgvOutputs.RowCount = dgvInputs.RowCount;
                for (int i = 0; i < numrows; i++)
                {
                    for (int j = 0; j < inputs.Length; j++)
                    {
                        // Current-culture parse. An empty or non-numeric cell throws, and rows
                        // before it keep their computed outputs.
                        inputs[j] = Convert.ToDouble(dgvInputs.Rows[i].Cells[j].FormattedValue.ToString());
                    }

                    // Inputs are scaled with the factors computed from the training data the last
                    // time SetupData ran, or here if it has not run yet. Outputs are mapped back to
                    // the original scale before they are shown.
                    if (normalizationFactorsInput == null) SetupData();
                    MatrixRoutines.NormalizeInputs(inputs, normalizationFactorsInput);

                    outputs = network.Calculate(inputs);

                    MatrixRoutines.DenormalizeOutputs(outputs, normalizationFactorsOutput);

                    for (int j = 0; j < outputs.Length; j++)
                    {
                        // Shown to six decimals, in the same row of dgvOutputs.
                        dgvOutputs.Rows[i].Cells[j].Value = String.Format("{0:#0.000000}", outputs[j]);
                    }
                }
            }
            catch (Exception ee)
            {

                MessageBox.Show("Invalid input data. Enter only float values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.WriteError("Error on calculating", ee.Message);
            }
        }

        private void DgvInputsRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Adds one output row per event, whatever e.RowCount says, using row 0 as a template.
            // This is skipped while dgvOutputs has no columns, such as during a rebuild.
            if (dgvOutputs.Columns.Count > 0)
            {
                DataGridViewRow row = (DataGridViewRow)dgvOutputs.Rows[0].Clone();
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    row.Cells[i].Value = "";
                }
                dgvOutputs.Rows.Add(row);
            }
        }

        private void DgvInputsRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Shrinks by the removed count but never below one row. With 5 rows and 2 removed the
            // result is 3. With 2 rows and 3 removed it is 1.
            if (dgvOutputs.Rows.Count > 1) dgvOutputs.RowCount = Math.Max(1, dgvOutputs.RowCount - e.RowCount);
        }

        private void MnuNewClick(object sender, EventArgs e)
        {
            if (modified)
            {
                // Yes saves and No discards. Without a cancel option, New always goes ahead.
                DialogResult dr = MessageBox.Show("Current data was modified. Save?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    MnuSaveClick(this, e);
                }
            }

            // With newFileCount at 0 this gives "noname00.nsm" and the next New gives
            // "noname01.nsm". The noname prefix makes the first Save ask for a path.
            currentFilename = String.Format("noname{0:00}.nsm", newFileCount);

            mnuSave.Enabled = true;
            mnuSaveAs.Enabled = true;
            mnuClose.Enabled = true;
            tabControl1.Visible = true;
            btnCreateNeuralNetwork.Visible = true;
            btnTrainNetwork.Visible = false;
            btnCalculate.Visible = false;

            newFileCount++;
            modified = true;
            this.Text = String.Format("{0} - Neuro simulator", Path.GetFileName(currentFilename));
        }

        private void MnuCloseClick(object sender, EventArgs e)
        {
            if (modified)
            {
                // Yes saves, No discards and Cancel keeps the project open.
                DialogResult dr = MessageBox.Show("Current data was modified. Save?", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    MnuSaveClick(this, null);
                    // A cancelled or failed save leaves modified true, so closing stops here.
                    if (modified) return;
                }
                else if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            tabControl1.Visible = false;
            mnuLoadTrainedNetwork.Enabled = false;
            mnuSaveTrainedNetwork.Enabled = false;
            mnuSave.Enabled = false;
            mnuSaveAs.Enabled = false;
            mnuClose.Enabled = false;
            modified = false;
            // Uses the current counter without incrementing it.
            currentFilename = String.Format("noname{0:00}.nsm", newFileCount);
            this.Text = "Neuro simulator";
        }

        private void MnuSaveClick(object sender, EventArgs e)
        {
            // Needs at least six characters. "noname02.nsm" gives "noname", so a path is
            // requested, while any loaded or saved path saves directly.
            string prefix = currentFilename.Substring(0, 6);

            if (prefix.Equals("noname"))
            {
                saveFileDialog1.FileName = currentFilename;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Set before saving, so even a failed save keeps the chosen path as current.
                    currentFilename = saveFileDialog1.FileName;
                    try
                    {
                        SaveXML(currentFilename);
                        modified = false;
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("Error on saving data", "Save error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        logger.WriteError("Error on saving data", ee.Message);
                    }
                }
            }
            else
            {
                try
                {
                    SaveXML(currentFilename);
                    modified = false;
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Error on saving data", "Save error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    logger.WriteError("Error on saving data", ee.Message);
                }
            }
            // The title always loses its asterisk here, including after a cancelled dialog.
            this.Text = String.Format("{0} - Neuro simulator", Path.GetFileName(currentFilename));
        }

        private void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Unmodified data closes without a prompt.
            if (modified)
            {
                DialogResult dr = MessageBox.Show("Current data was modified. Save?", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    MnuSaveClick(this, null);
                    // A cancelled or failed save leaves the data modified, so the window stays.
                    e.Cancel = modified;
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void DgvTrainCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {           
            // Shared by all three dataset grids. It only marks the data modified and keeps the
            // network, since data is read when training starts.
            modified = true;
            this.Text = String.Format("*{0} - Neuro simulator", Path.GetFileName(currentFilename));
        }

        private void NumLearningRateValueChanged(object sender, EventArgs e)
        {
            // Shared by the trainer controls. Their values are read when training starts, so the
            // current network stays usable.
            modified = true;
            this.Text = String.Format("*{0} - Neuro simulator", Path.GetFileName(currentFilename));
        }

        private void MnuSaveTrainedNetworkClick(object sender, EventArgs e)
        {            
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Writes the current network through NeuralNetwork.Save to its own file,
                    // separate from the project file.
                    network.Save(saveFileDialog2.FileName);
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Error on saving network", "Save error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    logger.WriteError("Error on saving network", ee.Message);
                }                              
            }
        }

        private void MnuLoadTrainedNetworkClick(object sender, EventArgs e)
        {
            openFileDialog2.FileName = "";

            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Replaces the current network with the loaded one.
                    network = NeuralNetwork.Load(openFileDialog2.FileName);
                    // Recomputes the normalization factors from the current grids so that
                    // Calculate scales inputs. The factors depend on the training rows now in the
                    // grid.
                    SetupData();

                    // A loaded network can calculate straight away. Train and Create are hidden.
                    btnCalculate.Visible = true;
                    btnCreateNeuralNetwork.Visible = false;
                    btnTrainNetwork.Visible = false;
                    mnuSaveTrainedNetwork.Enabled = true;
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Error on opening network", "Open error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    logger.WriteError("Error on opening trainer neural network", ee.Message);
                }
            }
        }

        private void BtnUpdateCaptionsClick(object sender, EventArgs e)
        {
            // Rows in the dataset grids are lost by this rebuild.
            UpdateCaptions();
        }

        private void MainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only after FormClosing has allowed the close.
            SaveSettings();
        }

        private void MainFormLoad(object sender, EventArgs e)
        {            
            // Restores the reporting interval saved by the last session.
            LoadSettings();            
        }

        private void PanArchitecturePaint(object sender, PaintEventArgs e)
        {
            // Controls are read at paint time. NumHiddenValueChanged triggers the repaint through
            // Invalidate.
            int numinputs = (int)numInputs.Value;
            int numhidden = (int)numHidden.Value;
            int numoutputs = (int)numOutputs.Value;
            bool usebias = chkUseBias.Checked;

            DrawNetworkArchitecture(numinputs, numhidden, numoutputs, usebias, e);
        }

        private void Pan1Paint(object sender, PaintEventArgs e)
        {
            // Gray frame around the inner panel, which sits at offset (1,1) inside pan1.
            Rectangle rect = new Rectangle(0, 0, 440, 303);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void MnuAboutClick(object sender, EventArgs e)
        {
            MessageBox.Show("Universal neural network simulator", "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
