/*
 * Drives a quick IR-learning run over a grid of named functions. The user picks a starting row,
 * and a background thread walks the rows from there, posting HTTP commands to the controller at
 * GlobalHelper.IRLEARN_VK2100IP to enter learning mode, capture data and exit, and writing each
 * row's result back to the grid. The worker makes every UI change through Invoke, while Stop and
 * Quit run on their own threads, set isStop and block on learningOverEvent until the worker
 * signals that it is done. Two timers give feedback: timer2 animates trailing dots after a status
 * message, and timer1 counts down the seconds of a capture. On load, control sizes, positions and
 * fonts come from Form_property.QuickFormUI, a table whose source text GetInMainUI can write out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace Database_Generator
{
    public partial class QuickLearnControl : UserControl
    {
		#region QuickLearnControl_Init
        /// <summary>
        /// Public and static, so every instance shares them. StartQuickLearn resets both to false
        /// at the start of each run. When a row already has a command, the loop skips the overwrite
        /// question while isApplyToAll is true, and it learns the row only if isOverwrite is true.
        /// </summary>
        public static bool isApplyToAll = false;
        public static bool isOverwrite = false;

        public delegate void RefreshIRFunction();
        public delegate void SetMenuStatus(bool value);
        public event RefreshIRFunction refreshIREvent;
        public event SetMenuStatus menuStatusEvent;

        public OpaqueCommand cmd = new OpaqueCommand();
        private Language lang = new Language();
        /// <summary>
        /// True once learning mode has been entered in the current run, so later rows reuse it
        /// instead of sending the enter command again.
        /// </summary>
        private bool isIntoLearningMode = false;
        /// <summary>
        /// Starts signaled, so a Stop or Quit before any run returns at once. StartQuickLearn swaps
        /// in an unsignaled event and sets it on every exit path, and that is what releases the
        /// WaitOne in Stop and Quit.
        /// </summary>
        private ManualResetEvent learningOverEvent = new ManualResetEvent(true);

        /// <summary>
        /// The loop reads this after a retry dialog closes: 0 retries the same row, 1 moves on
        /// after re-entering learning mode, and 2 ends the run without sending the exit command. A
        /// non-empty row gets the overwrite question only while it is not 0. StartQuickLearn sets
        /// it to 3 and ControlInit sets it to 1.
        /// </summary>
        public static int state = 3;
        private bool isStop = false;
        /// <summary>
        /// Records that the enter command was attempted in this run, because the exit command at
        /// the end of a run is sent only if it was.
        /// </summary>
        private bool isHaveIntoLearningMode = false;
        private bool isNeedCount = false;

        public QuickLearnControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Quit button action, Quit quick learning when stop learning finished.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Quit_Click(object sender, EventArgs e)
        {
            // Stops the countdown and disables Start and Stop, then runs Quit on a background
            // thread. Quit blocks on learningOverEvent while the worker still calls Invoke, so
            // running it on the UI thread would leave both threads waiting on each other.
            timer1.Stop();
            timer1.Enabled = false;


            btnStop.Enabled = false;
            btnStart.Enabled = false;
            Thread thread = new Thread(new ThreadStart(Quit));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Waits until the running learning thread, if any, has finished, then on the UI thread
        /// stops the dot animation, raises refreshIREvent and hides the control.
        /// </summary>
        public void Quit()
        {
            // Setting isStop first makes the StartQuickLearn loop end after its current row and
            // makes the capture in progress take its stop handling.
            isStop = true;
            ShowInitalWords(lang.GetString(DataBase_Generator.English_Mapping_Table.EXITING_WAIT_MESSAGE));
            this.learningOverEvent.WaitOne();

            this.Invoke(new MethodInvoker(() =>
            {
                timer2.Stop();
                timer2.Enabled = false;

                refreshIREvent();
                this.Visible = false;
            }));
        }

        /// <summary>
        /// Set data grid view function list.
        /// </summary>
        /// <param name="dt"></param>
        public void SetFunctionList(DataTable dt)
        {
            // Appends one row per table row, filling only the name and the command, while status
            // and result start empty. Existing grid rows are not cleared here; ControlInit does
            // that.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dataGridView.Rows.Add(new Object[] { dt.Rows[i]["action_name"], "", dt.Rows[i]["action_cmd"], "" });
            }
        }

        /// <summary>
        /// Start button action, Start quick learning.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Start_Click(object sender, EventArgs e)
        {
            // Without a controller address, this only opens the scan dialog in IP-only mode and
            // does not start. A run also needs a current cell, because StartQuickLearn begins at
            // CurrentCell.RowIndex.
            if (string.IsNullOrEmpty(GlobalHelper.IRLEARN_VK2100IP))
            {
                using (ScanController scanController = new ScanController())
                {
                    scanController.ShowMode = ScanController.ScanControllerMode.OnlyShowIP;
                    scanController.ShowDialog();
                }
            }
            else if (dataGridView.CurrentCell != null)
            {
                // Lays an opaque layer over the grid for the whole run; StartQuickLearn or
                // StartIntoLearningMode hides it again when they finish.
                cmd.ShowOpaqueLayer(this.dataGridView, 125, this.Width, this.Height, GlobalHelper.showControl.none);

                btnStart.Visible = false;
                btnStop.Visible = true;

                // Must be cleared before the thread starts, otherwise a previous Stop would end
                // the new loop at once.
                this.isStop = false;

                menuStatusEvent(false);

                labelText.Text = "";
                Thread quickThread = new Thread(new ThreadStart(StartQuickLearn));
                quickThread.IsBackground = true;
                quickThread.Start();
            }
        }

        /// <summary>
        /// Func of thread
        /// </summary>
        public bool StartIntoLearningMode()
        {
            // Marks the run as having touched learning mode, then tries to enter it with a timeout
            // of 16, plus one retry inside IsIntoLearningSuccess. On failure it sends the exit
            // command, restores the buttons and menu, shows the connect-failure text and returns
            // false, so the caller sets learningOverEvent and returns.
            isHaveIntoLearningMode = true;
            if (!IsIntoLearningSuccess(16))
            {
                // Reset to 1 so that ExitLearningMode may retry once.
                exitCount = 1;
                ExitLearningMode(2);

                this.Invoke(new MethodInvoker(() =>
                {
                    timer2.Stop();
                    timer2.Enabled = false;

                    signText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.CONNECT_CONTROLLER_FAILED);
                    cmd.HideOpaqueLayer();

                    btnStart.Visible = true;
                    btnStop.Visible = false;
                    btnStop.Enabled = true;
                    btnQuit.Enabled = true;

                    menuStatusEvent(true);
                }));
                return false;
            }
            return true;
        }

        public void ShowInitalWords(String text)
        {
            // Restarting count at 1 makes the first tick show one dot. Quit and Stop stay disabled
            // while the message animates. They are enabled again by the code that stops timer2: on
            // entering learning mode, after a capture request is written, or on failure.
            this.count = 1;
            this.showText = text;
            this.Invoke(new MethodInvoker(() =>
            {
                labelText.Text = "";
                btnQuit.Enabled = false;
                btnStop.Enabled = false;
                timer2.Enabled = true;
                timer2.Start();
            }));
        }

        /// <summary>
        /// Func of thread
        /// </summary>
        public void StartQuickLearn()
        {
            // Resets the shared answers before the first row, so a previous run's apply-to-all
            // choice does not carry over.
            isApplyToAll = false;
            isOverwrite = false;
            state = 3;

            isIntoLearningMode = false;
            isHaveIntoLearningMode = false;

            int index = dataGridView.CurrentCell.RowIndex;

            // A fresh unsignaled event means any Stop or Quit from here on waits for the final Set
            // below.
            learningOverEvent = new ManualResetEvent(false);
            // Ends after the last row, or once isStop is set by Stop, by Quit or by a retry dialog
            // that leaves state at 2.
            for (int i = index; i < dataGridView.RowCount && !isStop; i++)
            {
                isNeedCount = true;

                // The first row is already selected by the user, and later rows are selected here.
                // Invoke runs synchronously, so the captured i still holds this iteration's value.
                // The current cell moved here marks the row that LearningDataSuccess and
                // FailLearnIR write into.
                if (i != index)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        ChangeDataGridHighLightRow(i);
                    }));
                }

                // This local string hides the OpaqueCommand field of the same name inside the loop
                // body; after the loop, cmd means the field again.
                String cmd = dataGridView.Rows[i].Cells["action_cmd"].EditedFormattedValue.ToString();
                bool isLearning = true;
                // Only a row that already holds a command asks the question, and an empty row is
                // always learned. When isApplyToAll is set, the earlier isOverwrite answer is
                // reused without showing the dialog.
                if (!String.IsNullOrEmpty(cmd) && state != 0 && !isStop)
                {
                    if (!isApplyToAll)
                        AskOverwriteOrSkip();
                    isLearning = isOverwrite;
                }

                if (isLearning)
                {
                    // Learning mode is entered on the first row that is actually learned, so a run
                    // that skips every row never sends the enter or exit command.
                    if (!isIntoLearningMode)
                    {
                        isIntoLearningMode = true;
                        intoLearningCount = 1;

                        ShowInitalWords(lang.GetString(DataBase_Generator.English_Mapping_Table.CONTROLLER_INITIATING));

                        if (!StartIntoLearningMode())
                        {
                            learningOverEvent.Set();
                            return;
                        }
                    }

                    bool successed = LearningDataSuccess();
                    Thread.Sleep(1000);
                    // A failed capture outside a stop opens a retry dialog, and the loop then
                    // branches on state. For example, with state 0 the i-- and the loop's i++ land
                    // on the same row again. With 0 or 1 learning mode is re-entered, because
                    // FailLearnIR has already sent the exit command.
                    if (!successed && !isStop)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            IRMessage message = new IRMessage();
                            message.ShowMode = IRMessage.DialogButtons.Retry;
                            message.ShowDialog(this);
                        }));

                        if (state == 0 || state == 1)
                        {
                            if (state == 0)
                            {
                                i--;
                            }

                            intoLearningCount = 1;

                            ShowInitalWords(lang.GetString(DataBase_Generator.English_Mapping_Table.CONTROLLER_INITIATING));

                            if (!StartIntoLearningMode())
                            {
                                learningOverEvent.Set();
                                return;
                            }
                        }
                        else if (state == 2)
                        {
                            // Ends the loop and also suppresses the final exit command below.
                            isStop = true;
                        }
                    }
                }
            }

            // The exit command is sent only when learning mode was attempted in this run and state
            // is not 2.
            if (isHaveIntoLearningMode && state != 2)
            {
                exitCount = 1;
                ExitLearningMode(2);
            }

            // Restores the idle UI. Here cmd is the OpaqueCommand field, since the loop's local
            // string is out of scope.
            this.Invoke(new MethodInvoker(() =>
            {
                cmd.HideOpaqueLayer();
                timer2.Stop();
                timer2.Enabled = false;

                btnStart.Visible = true;
                btnStop.Visible = false;

                btnQuit.Enabled = true;
                btnStop.Enabled = true;
                btnStart.Enabled = true;

                labelText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.SELECT_FUNCTION_TO_START);
                signText.Text = string.Empty;
                menuStatusEvent(true);
            }));
            // Signalled last, so that Stop or Quit resume only after the UI has been reset.
            learningOverEvent.Set();
        }

        public void ChangeDataGridHighLightRow(int RowIndex)
        {
            // Negative indices are ignored. Setting CurrentCell to the name cell moves the grid's
            // current row, which the capture result code uses as its target.
            if (RowIndex >= 0)
            {
                dataGridView.ClearSelection();
                dataGridView.Rows[RowIndex].Selected = true;

                dataGridView.CurrentCell = dataGridView.Rows[RowIndex].Cells["action_name"];
            }
        }

        /// <summary>
        /// Use shooting ir function to learning
        /// </summary>
        /// <returns></returns>
        public bool LearningDataSuccess()
        {
            // Sends the capture command with a 16000 ms request timeout, then classifies the
            // reply. Only a reply containing both responseSuccess and LEARNING_DATA_SUCCESS counts
            // as learned. Every other reply goes to FailLearnIR, including the responseTimeOut
            // value that CreatePostHttpResponse returns on any exception.
            bool isLearningSuccess = false;
            string url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.IRLEARN_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalWeb;

            IDictionary<string, string> parame = new Dictionary<string, string>();
            parame.Add("cmd", IRLearningHelper.LEARNING_DATA_CMD);
            parame.Add("tout", GlobalHelper.IR_Timeout.ToString());
            if (isStop)
            {
                parame.Add("min", "1");
            }
            else
            {
                parame.Add("min", "6");
            }

            intoLearningCount = 1;

            // Shows the waiting animation until CreatePostHttpResponse has written the request, at
            // which point it stops timer2 and starts the timer1 countdown.
            ShowInitalWords(lang.GetString(DataBase_Generator.English_Mapping_Table.WAITING));

            String reponseContent = CreatePostHttpResponse(url, parame, 16000, null, Encoding.UTF8, null);
            isNeedCount = false;

            // After the reply, stops the countdown and clears its text, unless a stop is in
            // progress; in that case the stopping message stays.
            if (!isNeedCount)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    timer1.Stop();
                    timer1.Enabled = false;

                    if (!isStop)
                    {
                        signText.Text = string.Empty;
                    }
                }));
            }
            // Resets the retry guard so that a following ExitLearningMode call may retry once.
            exitCount = 1;

            if (reponseContent.Contains(IRLearningHelper.responseSuccess))
            {
                if (reponseContent.Contains(IRLearningHelper.LEARNING_DATA_SUCCESS))
                {
                    isLearningSuccess = true;
                    // Strips the success marker and a fixed data prefix.
                    // GlobalHelper.GetShootingData converts what remains, and the result is stored
                    // as the row's command.
                    String learnData = reponseContent.Replace(IRLearningHelper.responseSuccess, "")
                        .Replace("Data=B0 05 00 26 26 ", "");

                    this.Invoke(new MethodInvoker(() =>
                    {
                        // During a stop, the captured data is discarded and the row is left
                        // unchanged. True is still returned, so the loop shows no retry dialog.
                        if (!isStop)
                        {
                            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["status"].Value = lang.GetString(DataBase_Generator.English_Mapping_Table.LEARNED);
                            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Value = GlobalHelper.GetShootingData(learnData);
                            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["result"].Value = "success";
                        }
                        else
                        {
                            isLearningSuccess = true;
                        }
                    }));
                }
                else
                {
                    FailLearnIR(ref isLearningSuccess);
                }
            }
            else if (reponseContent.Contains(IRLearningHelper.responseUnrecognized))
            {
                FailLearnIR(ref isLearningSuccess);
            }
            else
            {
                FailLearnIR(ref isLearningSuccess);
            }
            return isLearningSuccess;
        }

        /// <summary>
        /// Builds a table with a single action_name column and one row holding text.
        /// </summary>
        public DataTable GetDataButton(String text)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("action_name", typeof(String)) });
            DataRow row = null;
            row = dt.NewRow();
            row["action_name"] = text;
            dt.Rows.Add(row);
            return dt;
        }


        public void FailLearnIR(ref bool value)
        {
            // On a real failure, this shows the waiting animation for two seconds, sends the exit
            // command, re-enables Quit and Stop, and marks the current row failed with its command
            // and result cleared. value stays false, which makes the caller show the retry dialog.
            // During a stop, it only sets value to true, so the stop goes ahead without a dialog.
            if (!isStop)
            {
                intoLearningCount = 1;

                ShowInitalWords(lang.GetString(DataBase_Generator.English_Mapping_Table.WAITING));
                Thread.Sleep(2000);
                ExitLearningMode(2);

                this.Invoke(new MethodInvoker(() =>
                {
                    timer2.Stop();
                    timer2.Enabled = false;

                    btnQuit.Enabled = true;
                    btnStop.Enabled = true;
                    signText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.LEARN_IR_FAILED);
                    dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["status"].Value = lang.GetString(DataBase_Generator.English_Mapping_Table.FAILED);
                    dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["action_cmd"].Value = string.Empty;
                    dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["result"].Value = string.Empty;
                }));
            }
            else
            {
                value = true;
            }
        }

        public void AskOverwriteOrSkip()
        {
            // Shows the overwrite dialog modally on the UI thread. The worker stays blocked in
            // Invoke until it closes, so the loop reads isOverwrite only after the user answers.
            this.Invoke(new MethodInvoker(() =>
            {
                IRMessage message = new IRMessage();
                message.ShowMode = IRMessage.DialogButtons.OverWrite;
                message.ShowDialog(this);
            }));
        }

        /// <summary>
        /// Check whether controller enter learning mode
        /// </summary>
        /// <returns></returns>
        public bool IsIntoLearningSuccess(int timeOut)
        {
            // Sends the enter-learning command and succeeds only if the reply contains both
            // responseSuccess and INTO_LEARNING_SUCCESS. Any other reply retries once with a
            // timeout of 5, guarded by intoLearningCount. Callers set it to 1, the first failure
            // raises it to 2 and recurses, and a second failure returns false. For example, a
            // failure at 16 followed by success at 5 returns true. A pending stop suppresses the
            // retry.
            bool result = false;

            string url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.IRLEARN_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalWeb;

            IDictionary<string, string> parame = new Dictionary<string, string>();
            parame.Add("cmd", IRLearningHelper.INTO_LEARNING_CMD);
            parame.Add("tout", "2");
            parame.Add("min", "5");

            String reponse = GlobalHelper.SendCmd(url, parame, timeOut);

            if (reponse.Contains(IRLearningHelper.responseSuccess))
            {
                if (reponse.Contains(IRLearningHelper.INTO_LEARNING_SUCCESS))
                {
                    // On success, this stops the dot animation and re-enables Quit and Stop; while
                    // retrying, both stay disabled.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        timer2.Stop();
                        timer2.Enabled = false;

                        btnQuit.Enabled = true;
                        btnStop.Enabled = true;
                    }));
                    result = true;
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnQuit.Enabled = false;
                        btnStop.Enabled = false;
                    }));

                    if (intoLearningCount <= 1 && !isStop)
                    {
                        intoLearningCount++;
                        result = IsIntoLearningSuccess(5);
                    }
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    btnQuit.Enabled = false;
                    btnStop.Enabled = false;
                }));

                if (intoLearningCount <= 1 && !isStop)
                {
                    intoLearningCount++;
                    result = IsIntoLearningSuccess(5);
                }
            }
            return result;
        }

        /// <summary>
        /// Stop button action, Stop quick learning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Stop_Click(object sender, EventArgs e)
        {
            // Runs Stop on a background thread for the same reason as Quit: Stop waits on
            // learningOverEvent while the worker still needs the UI thread for Invoke.
            timer1.Stop();
            timer1.Enabled = false;

            Thread thread = new Thread(new ThreadStart(Stop));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            // Unlike Quit, this leaves the control visible and restores the idle prompt after the
            // worker finishes; StartQuickLearn itself restores the Start and Stop button
            // visibility.
            isStop = true;
            ShowInitalWords(lang.GetString(DataBase_Generator.English_Mapping_Table.STOPPING_WAIT_MESSAGE));
            this.learningOverEvent.WaitOne();

            this.Invoke(new MethodInvoker(() =>
            {
                timer2.Stop();
                timer2.Enabled = false;

                btnQuit.Enabled = true;
                btnStop.Enabled = true;

                labelText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.SELECT_FUNCTION_TO_START);
                signText.Text = string.Empty;
            }));
        }

        /// <summary>
        /// Retry guard for ExitLearningMode, like intoLearningCount. Callers reset it to 1 first,
        /// so each exit attempt sends at most two commands.
        /// </summary>
        int exitCount = 1;
        public void ExitLearningMode(int tout)
        {
            // Sends the exit command with the given tout and a timeout of 16. If the reply lacks
            // responseSuccess, or has it without EXIT_LEARNING_SUCCESS, it retries once with tout
            // 5. Nothing is returned, so the caller does not learn whether the exit succeeded.
            String reponse = string.Empty;

            string url = GlobalHelper.GetHttpOrHttps() + GlobalHelper.IRLEARN_VK2100IP + GlobalHelper.testHttpPort + IRLearningHelper.protocalWeb;

            IDictionary<string, string> parame = new Dictionary<string, string>();
            parame.Clear();
            parame.Add("cmd", IRLearningHelper.EXIT_LEARNING_CMD);
            parame.Add("tout", tout.ToString());
            parame.Add("min", "5");

            reponse = GlobalHelper.SendCmd(url, parame, 16);

            if (reponse.Contains(IRLearningHelper.responseSuccess))
            {
                if (!reponse.Contains(IRLearningHelper.EXIT_LEARNING_SUCCESS) && exitCount <= 1)
                {
                    exitCount++;
                    ExitLearningMode(5);
                }
            }
            else if (exitCount <= 1)
            {
                exitCount++;
                ExitLearningMode(5);
            }
        }

        /// <summary>
        /// Reset form status when start
        /// </summary>
        public void ControlInit()
        {
            // Clears every grid row and returns buttons and labels to the idle state. The event is
            // recreated signaled, so a Stop or Quit before the next run does not block.
            dataGridView.Rows.Clear();

            btnStart.Visible = true;
            btnStop.Visible = false;

            btnQuit.Enabled = true;
            btnStop.Enabled = true;
            btnStart.Enabled = true;

            labelText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.SELECT_FUNCTION_TO_START);
            signText.Text = string.Empty;

            learningOverEvent = new ManualResetEvent(true);
            state = 1;
        }

        public DataTable GetIRFunctionList()
        {
            // Copies each grid row's four cell values into a new table whose column names match
            // the grid's, so the caller can read back the learned commands and statuses.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { 
                new DataColumn("action_name", typeof(String)), 
                new DataColumn("status", typeof(String)),
                new DataColumn("action_cmd", typeof(String)),
                new DataColumn("result", typeof(String))});
            DataRow row = null;
            for (Int32 i = 0; i < dataGridView.RowCount; i++)
            {
                row = dt.NewRow();
                row["action_name"] = dataGridView.Rows[i].Cells["action_name"].Value;
                row["status"] = dataGridView.Rows[i].Cells["status"].Value;
                row["action_cmd"] = dataGridView.Rows[i].Cells["action_cmd"].Value;
                row["result"] = dataGridView.Rows[i].Cells["result"].Value;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// Translate UI to special language
        /// </summary>
        public void TranslateUI()
        {
            TranslateUIMultiLanguage();
        }

        public void TranslateUIMultiLanguage()
        {
            // Sets only the title, the column labels and the button texts; grid contents and
            // status messages are set where they change.
            labelTitle.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.QUICK_MODE);
            labelName.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.NAME);
            labelStatus.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.STATUS);
            btnQuit.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.QUIT);
            btnStop.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.STOP);
            btnStart.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.START);
        }

        #endregion

        #region Count
        /// <summary>
        /// Retry guard for IsIntoLearningSuccess, reset to 1 before each attempt to enter learning
        /// mode.
        /// </summary>
        private int intoLearningCount = 1;
        /// <summary>
        /// Seconds left in the timer1 countdown, set from GlobalHelper.IR_Timeout once a capture
        /// request has been written.
        /// </summary>
        private int start = 5;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the current value, then decrements, and stops once 1 has been shown. For
            // example, start 5 shows 5, 4, 3, 2 and 1 on successive one-second ticks; the tick
            // that shows 1 brings start to 0 and stops the timer.
            string value = this.start.ToString() + lang.GetString(DataBase_Generator.English_Mapping_Table.SEC);
            this.signText.Text = value;
            this.start--;
            if (this.start == 0)
            {
                this.timer1.Stop();
                this.timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Count timeout time
        /// </summary>
        public string CreatePostHttpResponse(string url, IDictionary<string, string> parameters, int? timeout, string userAgent, Encoding requestEncoding, CookieCollection cookies)
        {
            // Posts the parameters as a form body and returns the response text. Any exception is
            // caught and turned into IRLearningHelper.responseTimeOut, including a timeout, a
            // failed connection and the argument checks below, so an error reaches the caller only
            // as that value.
            string result = "";
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new ArgumentNullException("url");
                }
                if (requestEncoding == null)
                {
                    throw new ArgumentNullException("requestEncoding");
                }
                HttpWebRequest request = null;

                // ServicePointManager settings are process-wide, so this and the HTTPS settings
                // below also apply to other requests the program makes.
                System.Net.ServicePointManager.Expect100Continue = false;

                // HTTPS requests use HttpWebResponseUtility.CheckValidationResult for certificate
                // validation, TLS as the protocol, and HTTP/1.0.
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    //https web_site post
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(HttpWebResponseUtility.CheckValidationResult);
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                    request = WebRequest.Create(url) as HttpWebRequest;
                    request.ProtocolVersion = HttpVersion.Version10;
                }
                else
                {
                    //http web_site post
                    request = WebRequest.Create(url) as HttpWebRequest;
                }

                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.AllowAutoRedirect = true;

                if (!string.IsNullOrEmpty(userAgent))
                {
                    request.UserAgent = userAgent;
                }
                else
                {
                    request.UserAgent = HttpWebResponseUtility.DefaultUserAgent;
                }

                if (timeout.HasValue)
                {
                    // HttpWebRequest.Timeout is in milliseconds, so the 16000 passed by
                    // LearningDataSuccess means 16 seconds.
                    request.Timeout = timeout.Value;
                }

                if (cookies != null)
                {
                    request.CookieContainer = new CookieContainer();
                    request.CookieContainer.Add(cookies);
                }

                //if have parameters, write datas.
                if (parameters != null && parameters.Count != 0)
                {
                    // Joins the pairs in dictionary enumeration order as key=value separated by
                    // '&', writing the values as they are. For example, cmd, tout 5 and min 6 give
                    // "cmd=<command>&tout=5&min=6".
                    StringBuilder buffer = new StringBuilder();
                    int i = 0;
                    foreach (string key in parameters.Keys)
                    {
                        if (i > 0)
                        {
                            buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                        }
                        else
                        {
                            buffer.AppendFormat("{0}={1}", key, parameters[key]);
                        }
                        i++;
                    }
                    byte[] data = requestEncoding.GetBytes(buffer.ToString());
                    request.ContentLength = data.Length;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(data, 0, data.Length);
                    }

                    // Once the body has been written, the countdown replaces the waiting
                    // animation. start takes IR_Timeout, and for 3, 5 or 7 a matching instruction
                    // is shown; any other value leaves labelText unchanged, but the countdown
                    // still runs. This happens only when parameters were given.
                    Invoke(new MethodInvoker(() =>
                    {
                        timer2.Stop();
                        timer2.Enabled = false;

                        btnQuit.Enabled = true;
                        btnStop.Enabled = true;
                        start = GlobalHelper.IR_Timeout;
                        if (start == 3)
                        {
                            labelText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.QUICK_LEARNING_MODE_3);
                        }
                        else if (start == 5)
                        {
                            labelText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.QUICK_LEARNING_MODE_5);
                        }
                        else if (start == 7)
                        {
                            labelText.Text = lang.GetString(DataBase_Generator.English_Mapping_Table.QUICK_LEARNING_MODE_7);
                        }
                        timer1.Enabled = true;
                        timer1.Start();
                    }));
                }
                // Blocks the calling worker thread until the controller replies or the timeout
                // expires.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                result = HttpWebResponseUtility.WebResponseGet(response);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                result = IRLearningHelper.responseTimeOut;
            }

            return result;
        }
        #endregion

        #region LoadingWords
        /// <summary>
        /// Tick counter for timer2, reset to 1 by ShowInitalWords.
        /// </summary>
        private int count = 1;
        private string showText = string.Empty;
        private void timer2_Tick(object sender, EventArgs e)
        {
            // count % 3 cycles the dots: 1 gives one dot, 2 gives two, 3 gives three and 4 gives
            // one again, so at the 1000 ms interval the message repeats every three seconds.
            // showText is translated again on each tick.
            switch (count % 3)
            {
                case 1:
                    signText.Text = lang.TranslateMessage(showText) + ".";
                    break;
                case 2:
                    signText.Text = lang.TranslateMessage(showText) + "..";
                    break;
                case 0:
                    signText.Text = lang.TranslateMessage(showText) + "...";
                    break;
            }
            count++;
        }
        #endregion

        #region ResizeForm
        private void QuickLearnControl_Load(object sender, EventArgs e)
        {
            // Forces the designer's minimum size, then overwrites control layout from the stored
            // table and scales the grid font by Program.DPI. For example, a DPI of 1.25 gives 9.75
            // / 1.25 = 7.8 points. Labels are then placed relative to the grid, and the texts are
            // translated.
            this.Size = new Size(800, 576);
            GetOutMainUI();
            dataGridView.RowTemplate.DefaultCellStyle.Font = new Font("Arial", Convert.ToSingle(9.75 / Program.DPI));
            SetLocation();
            TranslateUIMultiLanguage();
        }

        public void SetLocation()
        {
            // Places both labels just above the grid, with labelStatus 10 pixels left of where the
            // name column ends. For example, a grid at (20, 100) with a 300-wide name column and
            // 20-high labels puts labelName at (20, 80) and labelStatus at (310, 80). It runs on
            // every resize, because Fill column sizing changes that width.
            labelName.Location = new Point(dataGridView.Location.X, dataGridView.Location.Y - labelName.Height);
            labelStatus.Location = new Point(dataGridView.Location.X + dataGridView.Columns["action_name"].Width - 10, dataGridView.Location.Y - labelStatus.Height);
        }

        private void QuickLearnControl_Resize(object sender, EventArgs e)
        {
            SetLocation();
        }
        #endregion
       
        #region GetUIbyMain
        public void GetInMainUI()
        {
            // Writes C# source text declaring QuickFormUI and a method that fills it with each
            // control's size, location, font size and bold flag. It walks the same three control
            // collections that GetOutMainUI reads, so the written table has an entry for each
            // control loading looks up.
            ImportDataLog.WriteCS("public static Dictionary<string, SetFormProperty> QuickFormUI = new Dictionary<string, SetFormProperty>();");
            ImportDataLog.WriteCS("public static void getQuickFormUI()");
            ImportDataLog.WriteCS("{");
            foreach (Control obj in this.Controls)
            {
                ImportDataLog.WriteCS("QuickFormUI.Add(\"" + obj.Name + "\",new SetFormProperty(new System.Drawing.Size(" + obj.Size.Width + "," + obj.Size.Height + "),new System.Drawing.Point(" + obj.Location.X + "," + obj.Location.Y + ")," + obj.Font.Size + "," + obj.Font.Bold + "));");
            }
            foreach (Control obj in panel1.Controls)
            {
                ImportDataLog.WriteCS("QuickFormUI.Add(\"" + obj.Name + "\",new SetFormProperty(new System.Drawing.Size(" + obj.Size.Width + "," + obj.Size.Height + "),new System.Drawing.Point(" + obj.Location.X + "," + obj.Location.Y + ")," + obj.Font.Size + "," + obj.Font.Bold + "));");
            }
            foreach (Control obj in panelTitle.Controls)
            {
                ImportDataLog.WriteCS("QuickFormUI.Add(\"" + obj.Name + "\",new SetFormProperty(new System.Drawing.Size(" + obj.Size.Width + "," + obj.Size.Height + "),new System.Drawing.Point(" + obj.Location.X + "," + obj.Location.Y + ")," + obj.Font.Size + "," + obj.Font.Bold + "));");
            }
            ImportDataLog.WriteCS("}");
        }

        private void GetOutMainUI()
        {
            // Each direct child of this control, of panel1 and of panelTitle needs an entry in
            // Form_property.QuickFormUI under its Name. Fonts are rebuilt in Microsoft Sans Serif
            // at the stored size divided by Program.DPI, either bold or regular.
            String nameobj = string.Empty;
            float fontSize;
            foreach (Control obj in this.Controls)
            {
                nameobj = obj.Name;
                obj.Size = Form_property.QuickFormUI[nameobj].m_Size;
                obj.Location = Form_property.QuickFormUI[nameobj].m_Point;

                fontSize = Convert.ToSingle(Form_property.QuickFormUI[nameobj].m_FontSize / Program.DPI);

                if (Form_property.QuickFormUI[nameobj].m_FontBolder)
                {
                    obj.Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Bold);
                }
                else
                {
                    obj.Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Regular);
                }
            }

            foreach (Control obj in panel1.Controls)
            {
                nameobj = obj.Name;
                obj.Size = Form_property.QuickFormUI[nameobj].m_Size;
                obj.Location = Form_property.QuickFormUI[nameobj].m_Point;

                fontSize = Convert.ToSingle(Form_property.QuickFormUI[nameobj].m_FontSize / Program.DPI);

                if (Form_property.QuickFormUI[nameobj].m_FontBolder)
                {
                    obj.Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Bold);
                }
                else
                {
                    obj.Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Regular);
                }
            }

            foreach (Control obj in panelTitle.Controls)
            {
                nameobj = obj.Name;
                obj.Size = Form_property.QuickFormUI[nameobj].m_Size;
                obj.Location = Form_property.QuickFormUI[nameobj].m_Point;

                fontSize = Convert.ToSingle(Form_property.QuickFormUI[nameobj].m_FontSize / Program.DPI);

                if (Form_property.QuickFormUI[nameobj].m_FontBolder)
                {
                    obj.Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Bold);
                }
                else
                {
                    obj.Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Regular);
                }
            }
        }
        #endregion
    }
}
