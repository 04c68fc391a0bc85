/*
 * Generates synthetic sales receipts and uploads them in an endless loop, showing progress on the
 * form. Load reads the catalogue item count, and each Start click reads the page size and starts a
 * background thread running PosData. Each pass gets a new sheet number and builds detail lines
 * from one random catalogue page. It then builds a master and a single payment that carry the
 * detail total, and hands all three to UpdataSale. The result bumps the success or error counter,
 * and the Set methods pass the sheet number and counts to the UI thread. A loop stops only when an
 * exception reaches its catch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS
{
	public class FrmbatchUpData : Form
	{
		private IContainer components = null;

		/// <summary>
		/// Number of receipts UpdataSale accepted, counted across all running loops.
		/// </summary>
		private long upNum = 0L;

		/// <summary>
		/// Number of receipts UpdataSale rejected, counted across all running loops.
		/// </summary>
		private long errNum = 0L;

		/// <summary>
		/// Rows per catalogue page. This one field is shared by every loop, so a later Start click
		/// changes the size for loops already running.
		/// </summary>
		private int pageSize = 10;

		/// <summary>
		/// Catalogue size, read once at Load; it bounds the random page index.
		/// </summary>
		private int itemCount = 0;

		// One per upload loop (thread), so that loops started by repeated clicks do not overwrite
		// each other's receipt time.
		[ThreadStatic]
		private static string oper_date;

		private PictureBox picWait;

		private Bntex btnCancel;

		private Bntex btnStart;

		private Label lblerrNum;

		private Label label3;

		private Label label4;

		private Label lblwaitWz;

		private TextBox txtPageSize;

		private Label label5;

		private Label label6;

		private Label lblitemCount;

		private Label label8;

		private Label label9;

		private Label label10;

		private Label lblSortId;

		private PanelLine panelLine1;

		private Label lblNum;

		private Label label1;

		private Label lblMsg;

		private PanelLine panelLine2;

		private PanelLine panelLine3;

		private Label label2;

		private Label lblSheetNo;

		private DateTimePicker dtDate;

		private Label label7;

		public FrmbatchUpData()
		{
			InitializeComponent();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			pageSize = UtilityHandler.ToIntEx(txtPageSize.Text);
			lblwaitWz.Visible = true;
			picWait.Visible = true;
			// Each click starts another upload loop, and all loops share the same counters, which
			// they increment atomically.
			Thread thread = new Thread(PosData);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// oper_date is per thread, so GetSaleDetail, GetMaster and GetPay must run on this loop's
		/// thread after oper_date is set; on the UI thread they would see null.
		/// </summary>
		private void PosData()
		{
			string msg = string.Empty;
			decimal decAmt = 0m;
			try
			{
				while (true)
				{
					// Rebuilt for every receipt: the day comes from the picker and the time of
					// day, with milliseconds, from the clock. The details, master and payment all
					// copy this loop's value.
					oper_date = dtDate.Value.ToShortDateString() + " " + DateTime.Now.ToString("HH:mm:ss.fff");
					SysPara.Net = true;
					string sheet_no = BizCommon.GetSheetNo(out msg);
					// decAmt comes back as the sum of the detail prices and is passed on, so the
					// master and payment totals match the lines.
					List<pos_detail> list = GetSaleDetail(sheet_no, out decAmt);
					List<pos_detail_pc> posDetailPc = null;
					pos_master master = GetMaster(sheet_no, decAmt);
					List<pos_pay> pay = GetPay(sheet_no, decAmt);
					SetSheetNo(sheet_no);
					Result r = BizUpdata.Instance.UpdataSale(master, list, pay, posDetailPc, true);
					if (r.bResult)
					{
						SetUpNum(Interlocked.Increment(ref upNum));
					}
					else
					{
						SetUpErrNum(Interlocked.Increment(ref errNum));
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog(typeof(FrmbatchUpData), ex);
				// The loop has ended, so the form, unless it is already closed, no longer shows that it
				// is uploading.
				if (IsHandleCreated)
				{
					Invoke(new ThreadStart(delegate
					{
						lblwaitWz.Visible = false;
						picWait.Visible = false;
					}));
				}
			}
		}

		/// <summary>
		/// Invoke blocks this loop until the UI thread has run the delegate, and Update repaints
		/// the label at once. If the form's handle is gone, Invoke throws and PosData's catch ends
		/// the loop.
		/// </summary>
		private void SetSheetNo(string sheet_no)
		{
			Invoke(new ThreadStart(delegate
			{
				lblSheetNo.Text = sheet_no;
				lblSheetNo.Update();
			}));
		}

		/// <summary>
		/// Receives the value Interlocked.Increment returned, so each loop shows the count as it
		/// stood right after its own increment.
		/// </summary>
		private void SetUpNum(long n)
		{
			Invoke(new ThreadStart(delegate
			{
				lblNum.Text = n.ToString();
			}));
		}

		private void SetUpErrNum(long n)
		{
			Invoke(new ThreadStart(delegate
			{
				lblerrNum.Text = n.ToString();
			}));
		}

		/// <summary>
		/// Builds one detail line per item on a random catalogue page, numbering the lines from
		/// sheet_sort 0 and summing decAmt. Example: items priced 2.50 and 4.00 give two lines with
		/// org_amt 2.50 and 4.00, and decAmt 6.50. An empty page yields no lines and a decAmt of 0.
		/// </summary>
		private List<pos_detail> GetSaleDetail(string sheetNo, out decimal decAmt)
		{
			int sheet_sort = 0;
			decAmt = 0m;
			List<pos_detail> list = new List<pos_detail>();
			BizBatchUp bizBatchUp = new BizBatchUp();
			pos_detail pos_detail = null;
			decimal sale_prc;
			string unit_type = string.Empty;
			bi_itemparam item = new bi_itemparam();
			item.sortid = SysPara.softid;
			item.pageSize = pageSize;
			Random random = new Random();
			// Picks a random catalogue page below itemCount / pageSize, e.g. 1000 items at 10 per
			// page gives pages 0 to 99. If there are fewer items than the page size, the range is
			// empty and page 0 is always used. A page size of 0 throws DivideByZeroException,
			// which ends the loop through the catch below.
			item.pageIndex = random.Next(0, itemCount / pageSize);
			List<bi_item> itemInfo = bizBatchUp.GetitemInfo(item);
			foreach (bi_item bi_item in itemInfo)
			{
				pos_detail = new pos_detail();
				pos_detail.sub_qty = 1m;
				pos_detail.input_bar = bi_item.item_barcode;
				pos_detail.item_id = bi_item.item_id;
				pos_detail.item_name = bi_item.item_name;
				pos_detail.item_subno = bi_item.item_subno;
				pos_detail.ml_amt = 0m;
				sale_prc = bi_item.sale_prc;
				pos_detail.org_prc = sale_prc;
				pos_detail.org_amt = 1m * sale_prc;
				decAmt += pos_detail.org_amt.Value;
				pos_detail.real_amt = bi_item.sale_prc;
				pos_detail.real_prc = bi_item.sale_prc;
				pos_detail.sell_way = "A";
				pos_detail.sheet_no = sheetNo;
				pos_detail.sheet_sort = sheet_sort;
				pos_detail.softid = SysPara.softid.ToStringEx();
				unit_type = "A";
				// unit_type is set to A just above, so each line takes the base unit_no with a
				// pack of 1.
				if (unit_type == "A")
				{
					pos_detail.unit_no = bi_item.unit_no;
					pos_detail.unit_pack = 1m;
				}
				else if (unit_type == "B")
				{
					pos_detail.unit_no = bi_item.maxunit_no;
					pos_detail.unit_pack = bi_item.unit_factor;
				}
				pos_detail.unit_type = unit_type;
				pos_detail.vip_integral = 0m;
				pos_detail.oper_date = oper_date;
				list.Add(pos_detail);
				sheet_sort++;
			}
			return list;
		}

		/// <summary>
		/// The master's org_amt, real_amt and pay_amt all equal the detail total, with sheet_type
		/// 11 and ml_amt 0.
		/// </summary>
		private pos_master GetMaster(string sheet_no, decimal amt)
		{
			return new pos_master
			{
				appr_flag = "0",
				branch_no = SysPara.StockNo,
				deal_no = SysPara.DealNo,
				jh_no = SysPara.Jh,
				ml_amt = 0m,
				oper_id = SysPara.operId,
				oper_txt = DateTimeEx.GetNowDate,
				pay_amt = amt,
				sheet_no = sheet_no,
				softid = SysPara.softid.ToStringEx(),
				oper_date = oper_date,
				org_amt = amt,
				sheet_type = "11",
				real_amt = amt,
				pos_memo = "PC"
			};
		}

		/// <summary>
		/// A single payment line, with sheet_sort 1, pays the full detail total; income stays 0, so
		/// pay_type is 00.
		/// </summary>
		private List<pos_pay> GetPay(string sheet_no, decimal decAmt)
		{
			List<pos_pay> list = new List<pos_pay>();
			pos_pay pos_pay = null;
			decimal income = 0m;
			pos_pay = new pos_pay();
			pos_pay.pay_amt = decAmt;
			pos_pay.pay_type = ((income > 0m) ? "01" : "00");
			pos_pay.pay_way = "100";
			pos_pay.sheet_no = sheet_no;
			pos_pay.sheet_sort = 1;
			pos_pay.softid = SysPara.softid.ToStringEx();
			pos_pay.oper_date = oper_date;
			list.Add(pos_pay);
			return list;
		}

		private void FrmbatchUpData_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing this form ends the whole application. Application.Exit closes this form
			// again, with ApplicationExitCall, and that close must not call it once more.
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				Application.Exit();
			}
		}

		/// <summary>
		/// Runs before any Start click, so itemCount is set before a loop can use it. The picker
		/// starts on today, and a later change to it applies from the next receipt onward.
		/// </summary>
		private void FrmbatchUpData_Load(object sender, EventArgs e)
		{
			SysPara.Net = true;
			itemCount = BizBatchUp.GetItemCount();
			lblitemCount.Text = itemCount.ToStringEx();
			lblSortId.Text = SysPara.softid.ToStringEx();
			dtDate.Value = DateTime.Today;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls: panelLine3 holds the page-size box and item count, panelLine1 the
		/// upload count and panelLine2 the error count. Only the two buttons' Click handlers and
		/// the form's Load and FormClosing handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmbatchUpData));
			picWait = new PictureBox();
			lblwaitWz = new Label();
			label10 = new Label();
			lblSortId = new Label();
			label2 = new Label();
			lblSheetNo = new Label();
			dtDate = new DateTimePicker();
			label7 = new Label();
			panelLine3 = new PanelLine(components);
			label9 = new Label();
			txtPageSize = new TextBox();
			label5 = new Label();
			label6 = new Label();
			label8 = new Label();
			lblitemCount = new Label();
			panelLine2 = new PanelLine(components);
			lblerrNum = new Label();
			label3 = new Label();
			label4 = new Label();
			panelLine1 = new PanelLine(components);
			lblNum = new Label();
			label1 = new Label();
			lblMsg = new Label();
			btnCancel = new Bntex();
			btnStart = new Bntex();
			((ISupportInitialize)picWait).BeginInit();
			panelLine3.SuspendLayout();
			panelLine2.SuspendLayout();
			panelLine1.SuspendLayout();
			((ISupportInitialize)btnCancel).BeginInit();
			((ISupportInitialize)btnStart).BeginInit();
			SuspendLayout();
			picWait.Image = (Image)resources.GetObject("picWait.Image");
			picWait.Location = new Point(254, 14);
			picWait.Margin = new Padding(3, 2, 3, 2);
			picWait.Name = "picWait";
			picWait.Size = new Size(30, 37);
			picWait.TabIndex = 1;
			picWait.TabStop = false;
			picWait.Visible = false;
			lblwaitWz.AutoSize = true;
			lblwaitWz.ForeColor = Color.Silver;
			lblwaitWz.Location = new Point(216, 71);
			lblwaitWz.Name = "lblwaitWz";
			lblwaitWz.Size = new Size(119, 12);
			lblwaitWz.TabIndex = 10;
			lblwaitWz.Text = "正在上传销售数据...";
			lblwaitWz.Visible = false;
			label10.AutoSize = true;
			label10.ForeColor = Color.Silver;
			label10.Location = new Point(27, 130);
			label10.Name = "label10";
			label10.Size = new Size(53, 12);
			label10.TabIndex = 17;
			label10.Text = "企业ID：";
			lblSortId.AutoSize = true;
			lblSortId.ForeColor = Color.Silver;
			lblSortId.Location = new Point(81, 130);
			lblSortId.Name = "lblSortId";
			lblSortId.Size = new Size(53, 12);
			lblSortId.TabIndex = 18;
			lblSortId.Text = "企业ID：";
			label2.AutoSize = true;
			label2.ForeColor = Color.Silver;
			label2.Location = new Point(24, 241);
			label2.Name = "label2";
			label2.Size = new Size(101, 12);
			label2.TabIndex = 22;
			label2.Text = "正在上传的单号：";
			lblSheetNo.AutoSize = true;
			lblSheetNo.Font = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			lblSheetNo.ForeColor = Color.FromArgb(0, 192, 0);
			lblSheetNo.Location = new Point(118, 234);
			lblSheetNo.Name = "lblSheetNo";
			lblSheetNo.Size = new Size(23, 25);
			lblSheetNo.TabIndex = 23;
			lblSheetNo.Text = "0";
			dtDate.Location = new Point(420, 233);
			dtDate.Margin = new Padding(3, 2, 3, 2);
			dtDate.Name = "dtDate";
			dtDate.Size = new Size(104, 21);
			dtDate.TabIndex = 24;
			label7.AutoSize = true;
			label7.ForeColor = Color.White;
			label7.Location = new Point(354, 238);
			label7.Name = "label7";
			label7.Size = new Size(65, 12);
			label7.TabIndex = 25;
			label7.Text = "操作日期：";
			panelLine3.BorderColor = Color.FromArgb(165, 172, 181);
			panelLine3.BorderType = DockStyle.Bottom;
			panelLine3.Controls.Add(label9);
			panelLine3.Controls.Add(txtPageSize);
			panelLine3.Controls.Add(label5);
			panelLine3.Controls.Add(label6);
			panelLine3.Controls.Add(label8);
			panelLine3.Controls.Add(lblitemCount);
			panelLine3.GotColor = Color.FromArgb(50, 50, 50);
			panelLine3.Grp = 1;
			panelLine3.Location = new Point(10, 162);
			panelLine3.LostColor = Color.FromArgb(50, 50, 50);
			panelLine3.Margin = new Padding(3, 2, 3, 2);
			panelLine3.Name = "panelLine3";
			panelLine3.Size = new Size(521, 50);
			panelLine3.TabIndex = 21;
			label9.AutoSize = true;
			label9.ForeColor = Color.Silver;
			label9.Location = new Point(408, 20);
			label9.Name = "label9";
			label9.Size = new Size(17, 12);
			label9.TabIndex = 16;
			label9.Text = "条";
			txtPageSize.Location = new Point(122, 15);
			txtPageSize.Margin = new Padding(3, 2, 3, 2);
			txtPageSize.MaxLength = 5;
			txtPageSize.Name = "txtPageSize";
			txtPageSize.Size = new Size(45, 21);
			txtPageSize.TabIndex = 11;
			txtPageSize.Text = "10";
			label5.AutoSize = true;
			label5.ForeColor = Color.Silver;
			label5.Location = new Point(6, 20);
			label5.Name = "label5";
			label5.Size = new Size(113, 12);
			label5.TabIndex = 12;
			label5.Text = "每次上传销售明细：";
			label6.AutoSize = true;
			label6.ForeColor = Color.Silver;
			label6.Location = new Point(176, 20);
			label6.Name = "label6";
			label6.Size = new Size(17, 12);
			label6.TabIndex = 13;
			label6.Text = "条";
			label8.AutoSize = true;
			label8.ForeColor = Color.Silver;
			label8.Location = new Point(265, 20);
			label8.Name = "label8";
			label8.Size = new Size(77, 12);
			label8.TabIndex = 14;
			label8.Text = "商品档案共：";
			lblitemCount.AutoSize = true;
			lblitemCount.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			lblitemCount.ForeColor = Color.FromArgb(0, 192, 0);
			lblitemCount.Location = new Point(338, 17);
			lblitemCount.Name = "lblitemCount";
			lblitemCount.Size = new Size(17, 20);
			lblitemCount.TabIndex = 15;
			lblitemCount.Text = "0";
			panelLine2.BorderColor = Color.FromArgb(165, 172, 181);
			panelLine2.BorderType = DockStyle.Bottom;
			panelLine2.Controls.Add(lblerrNum);
			panelLine2.Controls.Add(label3);
			panelLine2.Controls.Add(label4);
			panelLine2.GotColor = Color.FromArgb(50, 50, 50);
			panelLine2.Grp = 1;
			panelLine2.Location = new Point(11, 344);
			panelLine2.LostColor = Color.FromArgb(50, 50, 50);
			panelLine2.Margin = new Padding(3, 2, 3, 2);
			panelLine2.Name = "panelLine2";
			panelLine2.Size = new Size(519, 50);
			panelLine2.TabIndex = 20;
			lblerrNum.AutoSize = true;
			lblerrNum.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			lblerrNum.ForeColor = Color.Red;
			lblerrNum.Location = new Point(109, 13);
			lblerrNum.Name = "lblerrNum";
			lblerrNum.Size = new Size(17, 20);
			lblerrNum.TabIndex = 9;
			lblerrNum.Text = "0";
			label3.AutoSize = true;
			label3.ForeColor = Color.Silver;
			label3.Location = new Point(256, 15);
			label3.Name = "label3";
			label3.Size = new Size(17, 12);
			label3.TabIndex = 8;
			label3.Text = "单";
			label4.AutoSize = true;
			label4.ForeColor = Color.Silver;
			label4.Location = new Point(72, 17);
			label4.Name = "label4";
			label4.Size = new Size(41, 12);
			label4.TabIndex = 7;
			label4.Text = "错误：";
			panelLine1.BorderColor = Color.FromArgb(165, 172, 181);
			panelLine1.BorderType = DockStyle.Bottom;
			panelLine1.Controls.Add(lblNum);
			panelLine1.Controls.Add(label1);
			panelLine1.Controls.Add(lblMsg);
			panelLine1.GotColor = Color.FromArgb(50, 50, 50);
			panelLine1.Grp = 1;
			panelLine1.Location = new Point(12, 281);
			panelLine1.LostColor = Color.FromArgb(50, 50, 50);
			panelLine1.Margin = new Padding(3, 2, 3, 2);
			panelLine1.Name = "panelLine1";
			panelLine1.Size = new Size(519, 42);
			panelLine1.TabIndex = 19;
			lblNum.AutoSize = true;
			lblNum.Font = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			lblNum.ForeColor = Color.FromArgb(0, 192, 0);
			lblNum.Location = new Point(106, 6);
			lblNum.Name = "lblNum";
			lblNum.Size = new Size(23, 25);
			lblNum.TabIndex = 9;
			lblNum.Text = "0";
			label1.AutoSize = true;
			label1.ForeColor = Color.Silver;
			label1.Location = new Point(255, 13);
			label1.Name = "label1";
			label1.Size = new Size(17, 12);
			label1.TabIndex = 8;
			label1.Text = "单";
			lblMsg.AutoSize = true;
			lblMsg.ForeColor = Color.Silver;
			lblMsg.Location = new Point(34, 14);
			lblMsg.Name = "lblMsg";
			lblMsg.Size = new Size(77, 12);
			lblMsg.TabIndex = 7;
			lblMsg.Text = "已经上传了：";
			btnCancel.BorderColor = Color.Transparent;
			btnCancel.BorderType = DockStyle.None;
			btnCancel.ButtonGotColor = Color.FromArgb(204, 245, 2);
			btnCancel.ButtonLostColor = Color.FromArgb(168, 202, 2);
			btnCancel.ButtonText = "取消";
			btnCancel.CornerRadius = 8;
			btnCancel.EnterColor = Color.Green;
			btnCancel.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			btnCancel.ForeColor = Color.FromArgb(255, 255, 255);
			btnCancel.ForeFont = new Font("微软雅黑", 9f);
			btnCancel.Grp = 2;
			btnCancel.Location = new Point(288, 474);
			btnCancel.Margin = new Padding(3, 2, 3, 2);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(105, 50);
			btnCancel.TabIndex = 4;
			btnCancel.TabStop = false;
			btnCancel.Text = "编辑(F2)";
			btnCancel.TextAlign = ContentAlignment.MiddleCenter;
			btnCancel.Click += btnCancel_Click;
			btnStart.BorderColor = Color.Transparent;
			btnStart.BorderType = DockStyle.None;
			btnStart.ButtonGotColor = Color.FromArgb(13, 202, 220);
			btnStart.ButtonLostColor = Color.FromArgb(21, 184, 199);
			btnStart.ButtonText = "开始";
			btnStart.CornerRadius = 8;
			btnStart.EnterColor = Color.Green;
			btnStart.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			btnStart.ForeColor = Color.FromArgb(255, 255, 255);
			btnStart.ForeFont = new Font("微软雅黑", 9f);
			btnStart.Grp = 2;
			btnStart.Location = new Point(157, 474);
			btnStart.Margin = new Padding(3, 2, 3, 2);
			btnStart.Name = "btnStart";
			btnStart.Size = new Size(107, 50);
			btnStart.TabIndex = 3;
			btnStart.TabStop = false;
			btnStart.Text = "新增(F4)";
			btnStart.TextAlign = ContentAlignment.MiddleCenter;
			btnStart.Click += btnStart_Click;
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.FromArgb(50, 50, 50);
			ClientSize = new Size(542, 552);
			Controls.Add(label7);
			Controls.Add(dtDate);
			Controls.Add(lblSheetNo);
			Controls.Add(label2);
			Controls.Add(panelLine3);
			Controls.Add(panelLine2);
			Controls.Add(panelLine1);
			Controls.Add(lblSortId);
			Controls.Add(label10);
			Controls.Add(lblwaitWz);
			Controls.Add(btnCancel);
			Controls.Add(btnStart);
			Controls.Add(picWait);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Margin = new Padding(3, 2, 3, 2);
			Name = "FrmbatchUpData";
			RightToLeftLayout = true;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "批量上传数据";
			FormClosing += FrmbatchUpData_FormClosing;
			Load += FrmbatchUpData_Load;
			((ISupportInitialize)picWait).EndInit();
			panelLine3.ResumeLayout(false);
			panelLine3.PerformLayout();
			panelLine2.ResumeLayout(false);
			panelLine2.PerformLayout();
			panelLine1.ResumeLayout(false);
			panelLine1.PerformLayout();
			((ISupportInitialize)btnCancel).EndInit();
			((ISupportInitialize)btnStart).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
