/*
 * When shown, the dialog runs a search through Accessor on a worker thread. Accessor's callbacks
 * deliver the found count, each job item and server messages on that thread, and every screen
 * update is marshalled back with Invoke. DialogResult records the outcome: OK when the run ends
 * undisturbed, Cancel when the user stops it, Ignore when the user declines a large result, and
 * Abort after any error. Cancelling the token source calls Accessor.Cancel, and both the stop
 * button and closing the form go through Cancel.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using static Harotaro.Gecado;

namespace Harotaro {
    /// <summary>
    /// 検索中 ダイアログのダイアログクラスです。
    /// </summary>
    public partial class FormSearcher : Form {

        /// <summary>
        /// 検索結果件数に対する警告閾値
        /// </summary>
        static readonly int WARNING_THRESHOLD = 1000;

        /// <summary>
        /// タスクキャンセル通知用のキャンセルトークンソース
        /// </summary>
        CancellationTokenSource TaskCancellationTokenSource = null;

        /// <summary>
        /// コールバック型・求人情報受領
        /// </summary>
        /// <param name="job">求人情報</param>
        internal delegate void JobReceivedDelegate(JobItem job);

        /// <summary>
        /// エラー発生時のメッセージ
        /// </summary>
        internal string ErrorMessage { get; private set; }

        /// <summary>
        /// 求人情報取得時のイベント
        /// </summary>
        private readonly JobReceivedDelegate OnJobReceived;

        /// <summary>
        /// 求人情報を分析用項目に絞り込んで通知するか
        /// </summary>
        private readonly bool ForAnalysis;

        /// <summary>
        /// アクセスクラスのインスタンス
        /// </summary>
        private readonly Accessor Accessor;

        /// <summary>
        /// 取得件数の上限値
        /// </summary>
        private readonly int MaxCount;

        /// <summary>
        /// 取得の都度待機する時間(10ms単位)
        /// </summary>
        private readonly int WaitCount;

        /// <summary>
        /// 取得件数
        /// </summary>
        private int Count;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="searchParam">検索条件</param>
        /// <param name="allowGetDetail">求人IDだけでなく求人情報を取得するか</param>
        /// <param name="forAnalysis">求人情報を分析用項目に絞り込むか</param>
        /// <param name="waitCount">取得の都度待機する時間(10ms単位)</param>
        /// <param name="maxCount">取得件数の上限値</param> 
        /// <param name="onJobReceived">求人情報通知のコールバック</param>
        internal FormSearcher(SearchParam searchParam,
                              bool allowGetDetail,
                              bool forAnalysis,
                              int waitCount,
                              int maxCount,
                              JobReceivedDelegate onJobReceived) {

            // Must come first, because the license check below edits NotLicensedLabel.
            InitializeComponent();

            this.ForAnalysis = forAnalysis;

            this.OnJobReceived = onJobReceived;

            this.WaitCount = waitCount;

            this.MaxCount = maxCount;

            // ライセンス未登録の場合はメッセージを表示
            if (!LicenseAdmin.IsLicensed()) {
                NotLicensedLabel.Visible = true;
                // The {0} placeholder in the designer text is replaced by MaxCount. With MaxCount
                // 100, the label shows the limit as 100.
                NotLicensedLabel.Text = string.Format(NotLicensedLabel.Text, MaxCount);
            }

            //--------------------
            // このクラスの初期化
            //--------------------
            {
                TaskCancellationTokenSource = new CancellationTokenSource();
                // The lambda reads the Accessor field only when the token fires. Assigning
                // Accessor further down is still in time, provided nothing cancels during
                // construction.
                TaskCancellationTokenSource.Token.Register(() => { Accessor.Cancel(); });
            }

            //--------------------
            // アクセスクラスの初期化
            //--------------------
            {
                Accessor = new Accessor(searchParam,
                                        allowGetDetail,
                                        OnReceivedJobItem,
                                        OnReceivedJobCount,
                                        OnReceivedServerMessage);

            }
        }

        /// <summary>
        /// ダイアログが閉じられたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSearcher_FormClosed(object sender, FormClosedEventArgs e) {

            // The token source is released only after FormClosing has already used it through
            // Cancel.
            TaskCancellationTokenSource.Dispose();
        }

        /// <summary>
        /// ダイアログが表示されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FormSearcher_Shown(object sender, EventArgs e) {

            // The search runs off the UI thread so the dialog stays responsive. The await resumes
            // on the UI thread, so the code after it may touch the form directly.
            await Task.Run(() => { AccessorRun(); });

            // ダイアログ結果が未決定の場合は取得完了として処理する
            if (DialogResult == DialogResult.None) {
                DialogResult = DialogResult.OK;
            }

            // Closing raises FormClosing, which cancels the token but keeps the result chosen here
            // or earlier.
            Close();
        }

        /// <summary>
        /// アクセスタスク実行
        /// </summary>
        private void AccessorRun() {

            // Resets the counter so the MaxCount limit in OnReceivedJobItem counts from zero for
            // this run.
            Count = 0;

            try {

                Accessor.Run();

            } catch (Exception ex) {

                // 内部例外発生
                if (ex.InnerException != null) {

                    if (ex.InnerException is TaskCanceledException) {        // タイムアウト

                        // キャンセル中の場合（ユーザーの中断操作後のデータ受領失敗）以外はエラー表示
                        if (!this.Accessor.Cancelled) {
                            ShowError("サーバーからの応答がありません。" +
                                      "タイムアウトしました。\n" +
                                      "(Message: " + ex.InnerException.Message + ")");
                        }
                    } else {

                        // Starts empty because GetNestedInnerExceptionMessage appends one line per
                        // exception in the chain.
                        string msg = "";
                        GetNestedInnerExceptionMessage(ex, ref msg);
                        ShowError(msg);

                    }
                } else {

                    // With no inner exception, only the outer message is shown.
                    ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// サーバーメッセージを受領した際のコールバック通知
        /// </summary>
        /// <param name="msg">サーバーメッセージ</param>
        private void OnReceivedServerMessage(string msg) {

            // A server message is treated as an error, so it also ends with DialogResult Abort.
            ShowError("サーバーからのメッセージ:\r\n\r\n" + msg);
        }

        /// <summary>
        /// 検出件数を受領した際のコールバック通知
        /// 
        /// 検出件数が警告閾値を超える場合は続行可否を問う
        /// </summary>
        /// <param name="foundJobCount">検出件数</param>
        private bool OnReceivedJobCount(int foundJobCount) {

            // Called on the worker thread. Invoke blocks until the UI thread has run the lambda,
            // then hands its bool back to Accessor: true to go on, false after the user declines.
            return (bool)Invoke(new Func<bool>(() => {

                // Sizing the bar to the found count lets each received item advance it by one.
                SearchingProgressBar.Maximum = foundJobCount;
                FoundCountView.Text = foundJobCount.ToString();

                // The check is strictly greater. For example, 1000 found goes on silently, while
                // 1001 asks the user first.
                if (foundJobCount > WARNING_THRESHOLD) {

                    var res = MessageBox.Show(
                                    string.Format(
                                        "検索結果件数({0}件)が警告閾値({1}件)を超えています。\n続行しますか？",
                                        foundJobCount,
                                        WARNING_THRESHOLD),
                                    "確認",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning);

                    if (res != DialogResult.Yes) {
                        // Ignore separates a declined large result from a user stop (Cancel) and
                        // an error (Abort).
                        DialogResult = DialogResult.Ignore;
                        return false;
                    }
                }

                return true;
            }));
        }

        /// <summary>
        /// 求人情報を受領した際のコールバック通知
        /// </summary>
        /// <param name="job">求人情報</param>
        private bool OnReceivedJobItem(JobItem job) {

            // 分析用項目に絞り込む
            if (ForAnalysis) {
                //----------
                // 労働時間
                //----------
                job.RemoveUnit("月平均労働日数", "日");

                job.RemoveUnit("月平均時間外労働時間", "時間");
                job.RemoveUnit("休憩時間", "分");

                job.RemoveUnit("年間休日数", "日");

                job.RemoveUnit("6ヶ月経過後の年次有給休暇日数", "日");
            }

            //------------
            // 通知を実施
            //------------
            Invoke((Action)(() => {

                SearchingProgressBar.Value++;
                CurrentCountView.Text = SearchingProgressBar.Value.ToString();

                // Runs on the UI thread inside Invoke, so the caller's callback may touch
                // controls. A null callback is skipped.
                OnJobReceived?.Invoke(job);

            }));

            //-------------
            // サーバー負荷配慮のため、しばらく待機する
            //-------------
            for (int i = 0; i < WaitCount; i++) {

                // The wait is split into 10 ms steps so a stop ends it within about one step. With
                // WaitCount 50, the pause lasts up to 500 ms per item.
                if (this.Accessor.Cancelled) {
                    return false;
                }

                Thread.Sleep(10);
            }

            //---------------
            // 件数上限値チェック
            //---------------
            Count++;

            // Returns false once Count reaches MaxCount. With MaxCount 3, the third item makes
            // Count 3, and 3 > 3 is false. With MaxCount 0 or less, one item is still delivered
            // before false is returned.
            return this.MaxCount > this.Count;

        }

        /// <summary>
        /// 中断処理
        /// </summary>
        private void Cancel() {

            // Cancelling runs the registered callback synchronously, so Accessor.Cancel is called
            // before this line returns.
            TaskCancellationTokenSource.Cancel();

            // Stops a second press from repeating the cancellation.
            DiscontinueButton.Enabled = false;

            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// ダイアログ表示中にユーザーが閉じる操作をした際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSearcher_FormClosing(object sender, FormClosingEventArgs e) {

            // OK, Ignore or Abort decided before the close are kept for the caller; Cancel() would
            // otherwise turn every result into Cancel.
            var result = DialogResult;
            // Cancel runs on every close path, so the worker is told to stop however the dialog
            // ends.
            Cancel();
            if (result != DialogResult.None) { DialogResult = result; }
        }

        /// <summary>
        /// ユーザー操作で中止を押下した際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiscontinueButton_Click(object sender, EventArgs e) {

            Cancel();

        }

        /// <summary>
        /// 内部例外も含めて再帰的にメッセージを取得する
        /// </summary>
        /// <param name="ex">例外クラスのインスタンス</param>
        /// <param name="msg">取得したメッセージを格納する文字列参照</param>
        private static void GetNestedInnerExceptionMessage(Exception ex, ref string msg) {

            // Appends one "Type : Message" line per level, outermost first. An exception wrapping
            // one inner exception yields two lines.
            msg += ex.GetType().Name + " : " + ex.Message + "\n";

            if (ex.InnerException != null) {

                GetNestedInnerExceptionMessage(ex.InnerException, ref msg);
            }
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        private void ShowError(string msg) {

            // Stored before the UI call, so the caller can read it after the dialog has closed.
            ErrorMessage = msg;

            // Invoke blocks the worker thread until the error view is dismissed, so the search
            // pauses while the message is on screen.
            Invoke((MethodInvoker)(() => {

                using (var errorViewForm = new FormErrorView(msg)) {

                    errorViewForm.ShowDialog();
                }

                // Set only after the error view closes, and this closes the searching dialog as
                // aborted.
                DialogResult = DialogResult.Abort;
            }));

        }

    }
}
