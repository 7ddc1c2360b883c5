/*
 * Shows a paged list of samples whose trust tag is 已提交可试验, filtered by the controls in the left
 * panel, and offers per-row actions on them. The constructor defers setup to the Shown event. That
 * handler creates userQueryWhereHelper before calling Init, because Init's loadWhere needs the
 * helper. Every query goes through GetPageInfo, which rebuilds the shared `where` builder from the
 * filter controls before asking _bllTrial for page info. The action handlers read the current grid
 * row, or the rows whose 选择 cell is ticked. They then call the business layer or open a dialog,
 * and finish by refreshing the pager or rebinding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.ZrLog;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.ReportID;
using BRARITOR.Sample.Extend;
using BRARITOR.Sample.TrustCommonInfo;
using BRARITOR.SystemExtendFunction;
using ZrCache;
using LorvoVel;
using ZrCHKFormBase;
using ZrControl;
using ZrDbComponent;
using ZrLog;
using ZrLog4Net;
using ZrProcess;
using ZrReport;
using ZrSampleFlowCommon;
using ZrSampleEntryErrorType;
using ZrSampleEntryErrorType.Model;
using ZrSampleEntryErrorType.BLL;
using ZrUserFormBase;
using ZrWebApi;
using ZrProjectManage;
using ZrProcessInterface;
using Exception = System.Exception;

namespace FenmeFen.Trial
{
	public class FormTrial : FormListBase, IQueryPaging
	{
		/// <summary>
		/// Business object for this list, created in the constructor for query type 试验台账; it
		/// supplies the page info, the appended columns and the delete, back and cancel calls.
		/// </summary>
		private readonly BllQueryTrial _bllTrial;

		private readonly BllQuery _bllQuery = new BllQuery();

		private UserQueryWhereHelper userQueryWhereHelper;

		private UserQueryWhere userQueryWhere;

		private List<UserQueryWhereControlInfo> userQueryWherePrivate = new List<UserQueryWhereControlInfo>();

		/// <summary>
		/// Codes chosen through the tree dialog; passed to both the page query and the custom-where
		/// loader, and emptied by the clear button.
		/// </summary>
		private List<string> currentZrCodes = new List<string>();

		/// <summary>
		/// Codes offered by the tree dialog, computed once in Init for the current user and FC1.
		/// </summary>
		private List<string> treeZrCodes = null;

		/// <summary>
		/// True means the project filter uses Llike and false means LikeEqual; only an exact pick
		/// from the project dialog sets it false, and any later typing sets it back to true.
		/// </summary>
		private bool whereIsLikeProject = true;
		private bool whereIsLikeEntrustOrg = true;

		/// <summary>
		/// Started in the constructor and stopped at the end of Init, so the logged time covers
		/// construction through the first data bind.
		/// </summary>
		private Stopwatch _watch;

		/// <summary>
		/// Reused SQL condition text; getWhere clears it before appending, so nothing carries over
		/// between queries.
		/// </summary>
		private StringBuilder where = new StringBuilder();

		private ZrSampleEntryErrorType.BLL.BLLSampleEntryErrorType bLLSampleEntryErrorType = new BLLSampleEntryErrorType();

		private IContainer components = null;

		private SplitContainer splitContainer1;

		private ToolStrip toolStripOperate;

		private ToolStripButton btnChangeShow;

		private ToolStripButton btnView;

		private ToolStripButton btnEdit;

		private ToolStripButton btnDelete;

		private WinFormPager winFormPager1;

		private Panel panel1;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton btnBack;

		private ToolStripButton btnCasualBack;

		private Panel panel4;

		private ToolStripButton btnExport;

		private DataGridView dgvData;

		private ToolStripButton btnColumnsSort;

		private ToolStripButton toolStripButton1;

		private ToolStripButton btnCheckLog;

		private CheckBox chkCustomWhere;

		private TextBox txbTrustID;

		private Label label2;

		private TextBox txbSampleID;

		private DateTimePicker dtp委托To;

		private TextBox txbReportID;

		private Button btnClear;

		private DateTimePicker dtp委托From;

		private Label label3;

		private Button btnQuery;

		private Label label7;

		private Label label4;

		private Label label8;

		private Button btnSelectCheckClass;

		private Label label6;

		private TextBox txbCheckClass;

		private Label label11;

		private ComboBox cmbCurrentStep;

		private GroupBox groupCustomWhere;

		private ComboBox cmbCheckDepartment;

		private Label label1;

		private ToolStripButton btnAddTrustData;

		private ToolStripButton btnViewReport;

		private ToolStripButton btnCreateReport;

		private ToolStripDropDownButton toolStripDropDownButton1;

		private ToolStripMenuItem 查看委托书ToolStripMenuItem;

		private ToolStripMenuItem 查看委托书附件ToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem 查看记录表ToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem2;

		private ToolStripMenuItem 试验流转单ToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem toolStripCancelTrust;

		private ToolStripMenuItem toolStripCecoveryTrust;

		private ToolStripDropDownButton dbtnEntryErrorAndOvertimeMrakEdit;

		private ToolStripMenuItem 错误类型标记ToolStripMenuItem;

		private ToolStripMenuItem 超时原因填写ToolStripMenuItem;

		private TextBox txbEntrustOrg;

		private Label label9;

		private TextBox txbProjectName;

		private Label label5;

		private Button btnSelectProject;

		/// <summary>
		/// Only InitializeComponent and the timer run during construction; control setup waits for
		/// Shown, when the form has a handle for the loading overlay.
		/// </summary>
		public FormTrial()
		{
			InitializeComponent();
			_watch = new Stopwatch();
			_watch.Start();
			InitFormStyle(sizeBySystem: true);
			_bllTrial = new BllQueryTrial(BRARITOR.Base.SystemInfo.bratalinEnum.QueryTypeEnum.试验台账.ToString());
			base.Shown += delegate
			{
				btnAddTrustData.Visible = ZrApplicationMap.ApplicationData.IsBratalin;
				ZrUserFormBase.Helper.BingDataGridViewColumnsSort(btnColumnsSort, dgvData);
				ZrUserFormBase.Helper.DGV_AddContextMenuStrip(dgvData);
				ZrUserFormBase.Helper.DGV_LoadSaveColumnWidth(dgvData);
				// Init later overwrites this start date with the first day of the current month
				// and unchecks the picker.
				dtp委托From.Value = new DateTime(ZrApplicationMap.ApplicationData.StartUpDateTime.Year, ZrApplicationMap.ApplicationData.StartUpDateTime.Month, 1);
				userQueryWhereHelper = new UserQueryWhereHelper(GetType().FullName, BRARITOR.Base.SystemInfo.bratalinEnum.QueryTypeEnum.试验台账, ZrApplicationMap.ApplicationData.MSLView);
				Init();
			};
		}

		/// <summary>
		/// Wires the pager, fills the filter combos, loads the custom conditions and runs the first
		/// query. The TextChanged handlers are attached only after that first bind.
		/// </summary>
		public override void Init()
		{
			btnCasualBack.Visible = ZrApplicationMap.ApplicationData.IsSuperAdmin;
			// Builds the list of codes the tree dialog may show from those _bllTrial reports as
			// needing display.
			treeZrCodes = LorvoVel.Extend.GetZrCodeList(_bllTrial.GetNeedShowZrCodes(ZrApplicationMap.ApplicationData.FC1), ZrApplicationMap.ApplicationData.CurrentUserCode, "台帐", ZrApplicationMap.ApplicationData.FC1);
			winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
			dgvData.ReadOnly = false;
			SetDataGridViewBinding(dgvData, null);
			ComboBox.ObjectCollection items = cmbCurrentStep.Items;
			object[] systemUsingStep = ZrApplicationMap.ApplicationData.SystemUsingStep;
			items.AddRange(systemUsingStep);
			// Puts an empty entry ahead of the steps, so index 0 of the combo is blank.
			cmbCurrentStep.Items.Insert(0, string.Empty);
			cmbCheckDepartment.Items.Add("全部");
			List<string> checkDeparment = _bllTrial.GetCheckDeparment(ZrApplicationMap.ApplicationData.FC1);
			// Departments are appended only when the call returns a non-empty list; otherwise the
			// combo holds just 全部.
			if (checkDeparment != null && checkDeparment.Count > 0)
			{
				ComboBox.ObjectCollection items2 = cmbCheckDepartment.Items;
				systemUsingStep = checkDeparment.ToArray();
				items2.AddRange(systemUsingStep);
			}
			// Detaches the custom-condition controls from the helper when the form closes.
			base.FormClosed += delegate
			{
				userQueryWhereHelper.RemoveControl(groupCustomWhere);
			};
			base.DataGridViewOrderColumnInfo = new DataGridViewOrderColumn();
			ZrUserFormBase.Helper.DGV_BindingColumnHeaderMouseClick(dgvData, base.DataGridViewOrderColumnInfo);
			ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(dgvData);
			ZrUserFormBase.Helper.BindingExportEvent(this, btnExport, dgvData, Text);
			loadWhere();
			dtp委托From.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			// Leaves the start-date box unticked while still giving it a month-start default if
			// the user ticks it.
			dtp委托From.Checked = false;
			bindingData();
			txbProjectName.TextChanged += (s, e) => whereIsLikeProject = true;
			txbEntrustOrg.TextChanged += (s, e) => whereIsLikeEntrustOrg = true;
			ZrLogFactory.SaveOperationLog(LogTypeEnum.PageOperation, GetType().FullName + "初始打开耗时：" + _watch.ElapsedMilliseconds, ZrApplicationMap.ApplicationData.FC1);
			_watch.Stop();
		}

		/// <summary>
		/// Shows the pager's newly selected page. Extra columns are appended only when the page has
		/// rows and fewer than 500 of them: a 20-row page gets them, a 500-row page does not.
		/// </summary>
		private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
		{
			DataTable pageData = winFormPager1.GetPageData();
			if (pageData.HasRows() && pageData.Rows.Count < 500)
			{
				_bllTrial.AppendColumn(pageData, ZrApplicationMap.UserConfig.IsAppendColumn_ReportReceived_TrialQuery, ZrApplicationMap.UserConfig.IsAppendColumn_ReportModify_TrialQuery);
			}
			dgvData.DataSource = pageData;
		}

		/// <summary>
		/// IQueryPaging member; regenerates `where` first so the page info always matches what the
		/// filter controls hold now.
		/// </summary>
		public PageInfo GetPageInfo()
		{
			getWhere();
			return _bllTrial.GetPageInfo(currentZrCodes, where.ToString(), userQueryWhere, chkCustomWhere.Checked, ZrApplicationMap.ApplicationData.FC1);
		}

		/// <summary>
		/// Full re-query: recomputes page info, starts the pager on it and shows its first page
		/// with the extra columns always appended. Any exception is written to the log file only,
		/// and the loading overlay is hidden in every case.
		/// </summary>
		private void bindingData()
		{
			Loading loading = new Loading(base.Handle);
			try
			{
				PageInfo pageInfo = GetPageInfo();
				winFormPager1.Initial(pageInfo);
				DataTable pageData = winFormPager1.GetPageData();
				_bllTrial.AppendColumn(pageData, ZrApplicationMap.UserConfig.IsAppendColumn_ReportReceived_TrialQuery, ZrApplicationMap.UserConfig.IsAppendColumn_ReportModify_TrialQuery);
				dgvData.DataSource = pageData;
				// Key columns stay in the table for the handlers to read but are hidden from view.
				ZrUserFormBase.Helper.DGV_HideColumns(dgvData, "ZrCode", "ZRCode", "SampleGuid", "RowID");
				ZrUserFormBase.Helper.DGV_AddColumnSelect(dgvData, 30);
			}
			catch (Exception e)
			{
				ZrLog4Net.File.WriteLine(e.ToString());
			}
			finally
			{
				loading.HideLoading();
			}
		}

		/// <summary>
		/// Each helper appends one condition and returns the builder, so the nesting applies them
		/// from the inside out. The trust-tag condition comes first. Then come sample ID, trust ID
		/// and report ID, the current step against T_CK_CheckFlowInfo and the department. The date
		/// range on TrustDate follows, and last the project and entrusting-unit names.
		/// </summary>
		private void getWhere()
		{
			BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereLike(BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereLike(BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereDate(BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereLike(BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereLike(BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereLike(BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereLike(BRARITOR.SystemExtendFunction.Extend.AppendSqlWhereLike(where.Clear().Append(" AND T_CK_CheckCommonInfo.TrustTag=" + (int)BRARITOR.Base.SystemInfo.bratalinEnum.TrustTagEnum.已提交可试验), txbSampleID, "T_CK_CheckCommonInfo", 0), txbTrustID, "T_CK_CheckCommonInfo", 0), txbReportID, "T_CK_CheckCommonInfo", 0), cmbCurrentStep, "T_CK_CheckFlowInfo", 0), cmbCheckDepartment, "T_CK_CheckCommonInfo", 0), dtp委托From, dtp委托To, "T_CK_CheckCommonInfo", "TrustDate"), txbProjectName, "T_CK_CheckCommonInfo", "ProjectName", whereIsLikeProject ? LikeOperator.Llike : LikeOperator.LikeEqual), txbEntrustOrg, "T_CK_CheckCommonInfo", "TrustDepartmentName", whereIsLikeEntrustOrg ? LikeOperator.Llike : LikeOperator.LikeEqual);
		}

		/// <summary>
		/// Opens the selected sample for modification. Rows at a report step are refused unless
		/// IsAllowReportStepModify is set, and a reason must be entered first.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
			{
				return;
			}
			string step = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();
			if (!ZrApplicationMap.ApplicationData.IsAllowReportStepModify && step.StepIsReport())
			{
				MsgShow.MsgWarm("该样品已经到报告阶段无法修改，请点击退回再修改！");
				return;
			}
			string updateReason = getUpdateReason();
			if (string.IsNullOrEmpty(updateReason))
			{
				return;
			}
			string trustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
			string sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
			string nowAgeDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ObjectToString();
			string allAgeDayString = dgvData.SelectedRows[0].Cells["经历天数"].Value.ObjectToString();
			string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
			// With a non-empty 经历天数, the age day to edit is resolved from the flows already run. A
			// single flow is used directly, several go through getViewDay, and a blank result
			// cancels the edit.
			if (!string.IsNullOrEmpty(allAgeDayString))
			{
				List<string> alreadyFlow = _bllQuery.GetAlreadyFlow(step, nowAgeDay, allAgeDayString, false, ZrApplicationMap.ApplicationData.FC1);
				nowAgeDay = ((alreadyFlow.Count == 1) ? alreadyFlow[0] : _bllQuery.getViewDay(alreadyFlow));
				if (nowAgeDay.IsBlank())
				{
					return;
				}
			}
			FormProcess formProcess = new FormProcess();
			formProcess.ModifyReason = updateReason;
			// The dialog is shown only if Initial accepts the sample.
			if (formProcess.Initial(sampleID, nowAgeDay, zrCode, OperationTypeEnum.Modify, step))
			{
				formProcess.ShowDialog();
			}
		}

		/// <summary>
		/// Also bound to the grid's double click. It opens the selected sample read-only at step
		/// 试验, after checking that ZrCode and the sample ID are present.
		/// </summary>
		private void btnView_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows.Count == 0)
			{
				MsgShow.MsgInfo("请选择要查看的行");
				return;
			}
			bool hasAgeDay = true;
			string sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
			string nowAgeDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ObjectToString();
			string step = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();
			string allAgeDayString = dgvData.SelectedRows[0].Cells["经历天数"].Value.ObjectToString();
			string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
			ZrLog4Net.File.WriteLine($"sampleId:{sampleID};currentFlow:{nowAgeDay};currentStep:{step};zrCode:{zrCode};");
			if (zrCode.IsBlank() || sampleID.IsBlank())
			{
				MsgShow.MsgInfo("ZRCode或者样品编号为空，请联系管理员。");
				return;
			}
			if (!string.IsNullOrEmpty(allAgeDayString))
			{
				List<string> alreadyFlow = _bllQuery.GetAlreadyFlow(step, nowAgeDay, allAgeDayString, false, ZrApplicationMap.ApplicationData.FC1);
				nowAgeDay = ((alreadyFlow.Count == 1) ? alreadyFlow[0] : _bllQuery.getViewDay(alreadyFlow));
				// A blank resolved age day suppresses the dialog without any message.
				hasAgeDay = !string.IsNullOrEmpty(nowAgeDay);
			}
			if (hasAgeDay)
			{
				FormProcess formProcess = new FormProcess();
				if (formProcess.Initial(sampleID, nowAgeDay, zrCode, OperationTypeEnum.View, "试验"))
				{
					formProcess.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Label and panel toggle together; the label starts as 隐藏 because the filter panel starts
		/// visible.
		/// </summary>
		private void btnChangeShow_Click(object sender, EventArgs e)
		{
			splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
			btnChangeShow.Text = ((btnChangeShow.Text == "显示") ? "隐藏" : "显示");
		}

		/// <summary>
		/// Returns null when no row is selected or the reason dialog gives nothing; every caller
		/// treats null or empty as a cancel.
		/// </summary>
		private string getUpdateReason()
		{
			if (dgvData.SelectedRows.Count == 0)
			{
				MsgShow.MsgInfo("请选择要查看的行");
				return null;
			}
			string reason = new FormReason().MyShowDialog();
			if (string.IsNullOrEmpty(reason))
			{
				return null;
			}
			return reason;
		}

		/// <summary>
		/// Deletes the ticked rows, or the current row if none are ticked, after a warning dialog
		/// and a reason prompt.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			List<SampleLogForBackDelete> list = new List<SampleLogForBackDelete>();
			for (int i = 0; i < dgvData.Rows.Count; i++)
			{
				if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
				{
					list.Add(new SampleLogForBackDelete
					{
						SampleKeyInfo = new SampleKeyInfo
						{
							TrustID = dgvData.Rows[i].Cells["委托编号"].Value.ToString(),
							SampleID = dgvData.Rows[i].Cells["样品编号"].Value.ToString(),
							SampleGuid = dgvData.Rows[i].Cells["SampleGuid"].Value.ToString(),
							ReportID = dgvData.Rows[i].Cells["报告编号"].Value.ToString(),
							ZRCode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString()
						},
						SampleFlowInfo = new SampleFlowInfo
						{
							NowAgeDay = dgvData.Rows[i].Cells["当前天数"].Value.ObjectToString(),
							Step = dgvData.Rows[i].Cells["当前阶段"].Value.ToString()
						}
					});
				}
			}
			// Fallback to the current row only when no 选择 box is ticked.
			if (list.NotHasItem() && dgvData.CurrentRow != null)
			{
				list.Add(new SampleLogForBackDelete
				{
					SampleKeyInfo = new SampleKeyInfo
					{
						TrustID = dgvData.CurrentRow.Cells["委托编号"].Value.ToString(),
						SampleID = dgvData.CurrentRow.Cells["样品编号"].Value.ToString(),
						SampleGuid = dgvData.CurrentRow.Cells["SampleGuid"].Value.ToString(),
						ReportID = dgvData.CurrentRow.Cells["报告编号"].Value.ToString(),
						ZRCode = dgvData.CurrentRow.Cells["ZrCode"].Value.ToString()
					},
					SampleFlowInfo = new SampleFlowInfo
					{
						NowAgeDay = dgvData.CurrentRow.Cells["当前天数"].Value.ObjectToString(),
						Step = dgvData.CurrentRow.Cells["当前阶段"].Value.ToString()
					}
				});
			}
			if (list.NotHasItem())
			{
				MsgShow.ShowSelectRowToDelete();
				return;
			}
			string sampleIDs = "";
			if (list.Count == 1)
			{
				sampleIDs = list[0].SampleKeyInfo.SampleID;
			}
			else
			{
				foreach (SampleLogForBackDelete item in list)
				{
					// Builds the list shown in the warning: sample IDs A and B give "A、B、", and
					// TrimEnd below turns that into "A、B".
					sampleIDs = sampleIDs + item.SampleKeyInfo.SampleID + "、";
				}
			}
			FormAuditWarn formAuditWarn = new FormAuditWarn(sampleIDs.TrimEnd('、'), (list.Count == 1) ? "删除数据后将不可恢复，是否确认删除？ " : "将同时删除多个数据，删除后将不可恢复，是否确认删除？ ");
			formAuditWarn.Text = "删除提示";
			if (formAuditWarn.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string updateReason = getUpdateReason();
			if (!string.IsNullOrEmpty(updateReason))
			{
				int deletedCount = 0;
				foreach (SampleLogForBackDelete sampleLog in list)
				{
					// Each sample is deleted separately. Sync runs and the count rises only for
					// those that succeed, so the message reports successes, not rows chosen.
					if (_bllTrial.DeleteSample(sampleLog.SampleKeyInfo.SampleID, sampleLog.SampleKeyInfo.ReportID, sampleLog.SampleKeyInfo.ZRCode, updateReason, sampleLog.SampleFlowInfo.NowAgeDay, sampleLog.SampleFlowInfo.Step, ZrApplicationMap.ApplicationData.FC1, sampleLog.SampleKeyInfo.TrustID, sampleLog.SampleKeyInfo.SampleGuid))
					{
						Sync.ByDelete(sampleLog.SampleKeyInfo.ZRCode, sampleLog.SampleKeyInfo.TrustID, sampleLog.SampleKeyInfo.SampleID, ZrApplicationMap.ApplicationData.FC1);
						deletedCount++;
					}
				}
				MsgShow.MsgInfo($"删除样品数量：{deletedCount}条。");
				winFormPager1.RefreshData();
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			bindingData();
		}

		/// <summary>
		/// Steps the selected sample back one stage; 暂存 rows cannot be sent back.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows.Count == 0)
			{
				MsgShow.ShowSelectRowToUpdate();
				return;
			}
			DataGridViewRow dataGridViewRow = dgvData.SelectedRows[0];
			string step = dataGridViewRow.Cells["当前阶段"].Value.ObjectToString();
			if (step == "暂存")
			{
				MsgShow.MsgWarm("不支持退回。");
				return;
			}
			string sampleID = dataGridViewRow.Cells["样品编号"].Value.ToString();
			string nowAgeDay = dataGridViewRow.Cells["当前天数"].Value.ObjectToString();
			string zrCode = dataGridViewRow.Cells["ZrCode"].Value.ToString();
			// Re-reads the sample's age day and step from storage and aborts if either differs
			// from the grid, so a stale row is not sent back.
			Tuple<string, string> tuple = sampleID.SampleIDGetNowAgeDayAndStep(zrCode, ZrApplicationMap.ApplicationData.FC1);
			if (tuple == null || tuple.Item1 != nowAgeDay || tuple.Item2 != step)
			{
				MsgShow.MsgWarm("龄期阶段数据已变更，请刷新后重试。");
				return;
			}
			// When report modification mode is on and the row is at a report step, the user must
			// confirm going back here instead of using the report print list.
			if (ZrApplicationMap.ApplicationData.IsUsingReportModifyMode && step.StepIsReport() && !MsgShow.MsgOK("当前系统设置已经启用了报告修改模块，是否在这里继续退回？否则，请转到报告打印列表，进行修改申请。"))
			{
				return;
			}
			SampleKeyInfo sampleKeyInfo = new SampleKeyInfo
			{
				ZRCode = zrCode,
				SampleID = sampleID,
				ReportID = dataGridViewRow.Cells["报告编号"].Value.ToString()
			};
			// The trust ID is derived from the sample ID rather than read from the grid.
			sampleKeyInfo.TrustID = sampleKeyInfo.SampleID.SampleID2TrustID(sampleKeyInfo.ZRCode, ZrApplicationMap.ApplicationData.FC1);
			SampleFlowInfo sampleFlowInfo = new SampleFlowInfo
			{
				NowAgeDay = nowAgeDay,
				Step = step,
				AllAgeDay = dataGridViewRow.Cells["经历天数"].Value.AllAgeDayToArray()
			};
			string reason = null;
			BaseResult baseResult = _bllTrial.Back(sampleKeyInfo, sampleFlowInfo, isAlertFuJianMessage: true, ref reason);
			if (!string.IsNullOrEmpty(baseResult.Error))
			{
				MsgShow.MsgError(baseResult.Error);
			}
			else
			{
				winFormPager1.RefreshData();
			}
		}

		/// <summary>
		/// Button visible only to super admins. It lets FormBack pick the target, and the list
		/// refreshes only when the dialog sets its Tag.
		/// </summary>
		private void btnCasualBack_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows.Count == 0)
			{
				MsgShow.ShowSelectRowToUpdate();
				return;
			}
			string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
			string sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
			string nowAgeDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ObjectToString();
			string step = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();
			string allAgeDayString = dgvData.SelectedRows[0].Cells["经历天数"].Value.ObjectToString();
			FormBack formBack = new FormBack(zrCode, sampleID, nowAgeDay, step, allAgeDayString);
			formBack.ShowDialog();
			if (formBack.Tag != null)
			{
				winFormPager1.RefreshData();
			}
		}

		/// <summary>
		/// Rebuilds the custom-condition controls in groupCustomWhere for the current codes. It
		/// then re-applies the checkbox state, which sets the group's visibility and moves the
		/// query buttons under it.
		/// </summary>
		private void loadWhere()
		{
			userQueryWhere = userQueryWhereHelper.GetUserQueryWhere(currentZrCodes, groupCustomWhere, ZrApplicationMap.ApplicationData.FC1);
			groupCustomWhere.AutoSize = true;
			groupCustomWhere.Visible = false;
			chkCustomWhere_CheckedChanged(null, null);
		}

		private void btnCheckLog_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
			{
				MsgShow.MsgError("请选择要查看的行。");
				return;
			}
			string sampleId = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
			string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
			ZrLogFactory.ShowCheckLog(sampleId, zrCode);
		}

		/// <summary>
		/// Multi-select over treeZrCodes; the chosen codes arrive through the event. Only OK with a
		/// non-empty result updates currentZrCodes and the text box and reloads the custom
		/// conditions.
		/// </summary>
		private void btnSelectCheckClass_Click(object sender, EventArgs e)
		{
			Dictionary<string, string> dict = null;
			FormTreeForUser formTreeForUser = new FormTreeForUser(isMultiple: true, treeZrCodes);
			formTreeForUser.GetSelectEvent += delegate(Dictionary<string, string> result)
			{
				dict = result;
			};
			if (formTreeForUser.ShowDialog() == DialogResult.OK && dict != null)
			{
				if (dict.Count == 0)
				{
					return;
				}
				LorvoVel.Helper.SelectedZRCodesShowSomeText(dict, currentZrCodes, txbCheckClass);
				loadWhere();
			}
		}

		/// <summary>
		/// Places the query and clear buttons 10 pixels under the group. With the designer values
		/// Top 246 and Height 81, a visible group puts them at 337; a hidden one puts them at 246 +
		/// 20 + 10 = 276.
		/// </summary>
		private void chkCustomWhere_CheckedChanged(object sender, EventArgs e)
		{
			groupCustomWhere.Visible = chkCustomWhere.Checked;
			int groupBottom = (groupCustomWhere.Visible ? (groupCustomWhere.Top + groupCustomWhere.Height) : (groupCustomWhere.Top + 20));
			btnQuery.Top = groupBottom + 10;
			btnClear.Top = btnQuery.Top;
		}

		/// <summary>
		/// Resets the filter panel's controls, empties the chosen codes, restores Llike matching
		/// and reloads the custom conditions. It does not re-query; the user still presses query.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			AboutFormControls.InitControlsText(splitContainer1.Panel1);
			currentZrCodes.Clear();
			whereIsLikeEntrustOrg = true;
			whereIsLikeProject = true;
			loadWhere();
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			bindingData();
		}

		/// <summary>
		/// Visible only when IsBratalin is set, as decided in the Shown handler. It sends the
		/// selected sample's basic data through the web API, and a non-empty return string is shown
		/// as an error.
		/// </summary>
		private void btnAddTrustData_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows.Count == 0)
			{
				MsgShow.ShowSelectRowToUpdate();
				return;
			}
			DataGridViewRow dataGridViewRow = dgvData.SelectedRows[0];
			SimpleSample sample = new SimpleSample
			{
				OrgCode = ZrApplicationMap.ApplicationData.EnterpriseCode,
				OrgName = ZrApplicationMap.ApplicationData.EnterpriseName,
				ZRCode = dataGridViewRow.Cells["ZrCode"].Value.ToString(),
				SampleID = dataGridViewRow.Cells["样品编号"].Value.ToString(),
				CHKName = dataGridViewRow.Cells["样品名称"].Value.ToString(),
				ProjectName = dataGridViewRow.Cells["工程名称"].Value.ToString(),
				TrustDate = dataGridViewRow.Cells["委托日期"].Value.ToString().Substring(0, 10),
				VersionTag = "ObbeVik " + Application.ProductVersion,
				MachineInfo = ZrApplicationMap.ApplicationData.MachineInfo
			};
			string error = new ZrWebApi.Sample().AddTrustData(sample);
			if (!string.IsNullOrEmpty(error))
				MsgShow.MsgError(error);
		}

		/// <summary>
		/// Shows the selected sample's report PDF. It waits first, then asks for the file up to ten
		/// times with two-second pauses, pumping messages so the window keeps repainting.
		/// </summary>
		private void btnViewReport_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows.Count == 0)
			{
				MsgShow.MsgInfo("请选择要查看的行");
				return;
			}
			Loading loading = new Loading(base.Handle);
			Thread.Sleep(5000);
			Application.DoEvents();
			string sampleFile = null;
			Exception ex = null;
			string sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
			string nowAgeDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ObjectToString();
			string allAgeDayString = dgvData.SelectedRows[0].Cells["经历天数"].Value.ObjectToString();
			string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
			try
			{
				for (int i = 0; i < 10; i++)
				{
					sampleFile = BRARITOR.Report.Get.BySampleIDPdf(zrCode, nowAgeDay, sampleID, SampleFileEnum.Report.ToString(), ZrApplicationMap.ApplicationData.FC1);
					// Stops polling as soon as the returned path exists.
					if (System.IO.File.Exists(sampleFile))
					{
						break;
					}
					Thread.Sleep(2000);
					Application.DoEvents();
				}
			}
			catch (Exception exception)
			{
				ex = exception;
				ZrLog4Net.File.WriteLine(exception.ToString());
			}
			finally
			{
				loading.HideLoading();
				// An exception ends polling and its message is shown. Otherwise a missing file
				// after ten tries gives the generic error.
				if (ex == null)
				{
					if (System.IO.File.Exists(sampleFile))
					{
						new PdfPreview(sampleFile, base.Icon);
					}
					else
					{
						MsgShow.MsgError("未能取得报告，详情请查看日志或者联系管理员。");
					}
				}
				else
				{
					MsgShow.MsgError($"异常：{ex.Message}");
				}
			}
		}

		/// <summary>
		/// Regenerates the selected sample's report; with no selection it does nothing and shows
		/// nothing. A blank Error counts as success.
		/// </summary>
		private void btnCreateReport_Click(object sender, EventArgs e)
		{
			if (dgvData.SelectedRows.Count != 0)
			{
				string sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
				string nowAgeDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ObjectToString();
				string allAgeDayString = dgvData.SelectedRows[0].Cells["经历天数"].Value.ObjectToString();
				string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
				BaseResult baseResult = BRARITOR.Report.Create.BySampleID(zrCode, sampleID, nowAgeDay, ZrApplicationMap.ApplicationData.FC1, "报告");
				if (baseResult.Error.IsBlank())
				{
					MsgTips.Show("操作成功.", 2);
				}
				else
				{
					MsgShow.MsgWarm("未生成报告文件，请检查报告模板设置或联系管理员，错误信息：" + baseResult.Error);
				}
			}
		}

		/// <summary>
		/// Reads the first selected row without checking for one, so callers must confirm a
		/// selection first; the classify string becomes ReportType.
		/// </summary>
		private SampleFile<BRARITOR.Model.Sample> getSampleFileModel(string classify)
		{
			DataGridViewRow dataGridViewRow = dgvData.SelectedRows[0];
			SampleKeyInfo sampleKeyInfo = new SampleKeyInfo
			{
				ZRCode = dataGridViewRow.Cells["ZrCode"].Value.ToString(),
				SampleID = dataGridViewRow.Cells["样品编号"].Value.ToString(),
				TrustID = dataGridViewRow.Cells["委托编号"].Value.ToString(),
				ReportID = dataGridViewRow.Cells["报告编号"].Value.ToString()
			};
			SampleFlowInfo sampleFlowInfo = new SampleFlowInfo
			{
				NowAgeDay = dataGridViewRow.Cells["当前天数"].Value.ObjectToString(),
				Step = dataGridViewRow.Cells["当前阶段"].Value.ObjectToString(),
				AllAgeDay = dataGridViewRow.Cells["经历天数"].Value.AllAgeDayToArray()
			};
			return new SampleFile<BRARITOR.Model.Sample>
			{
				Sample = new BRARITOR.Model.Sample(sampleKeyInfo.ZRCode, sampleKeyInfo.SampleID, sampleFlowInfo.NowAgeDay, sampleKeyInfo.ReportID, ZrApplicationMap.ApplicationData.FC1, sampleKeyInfo.TrustID),
				ReportType = classify
			};
		}

		private List<string> getSampleFile(string classify)
		{
			SampleFile<BRARITOR.Model.Sample> request = getSampleFileModel(classify);
			BRARITOR.Report.SampleFile.Get sampleFileGet = new BRARITOR.Report.SampleFile.Get(request, true);
			return sampleFileGet.GetSampleFile();
		}

		/// <summary>
		/// Shows the stored files of the given kind for the selected row. An empty list or a blank
		/// first path counts as no data. A first path ending in pdf opens a PDF preview, and
		/// anything else passes the whole list to the picture viewer as an MDI child.
		/// </summary>
		private void showSampleFile(string classify)
		{
			if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
			{
				MsgShow.MsgInfo("请选择要查看的行");
				return;
			}
			List<string> sampleFile = getSampleFile(classify);
			if (sampleFile == null || sampleFile.Count == 0 || sampleFile[0] == "")
			{
				MsgShow.MsgInfo("无数据，请检查是否已经上传或者配置模版。");
			}
			else if (sampleFile[0].ToLower().EndsWith("pdf"))
			{
				new PdfPreview(sampleFile[0], ZrApplicationMap.ApplicationData.AppIcon, MdiParent);
			}
			else
			{
				FormViewPicture formViewPicture = new FormViewPicture(sampleFile);
				formViewPicture.MdiParent = MdiParent;
				formViewPicture.Show();
			}
		}

		private void 查看委托书ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showSampleFile("委托书");
		}

		private void 查看委托书附件ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showSampleFile("委托书附件");
		}

		private void 查看记录表ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showSampleFile("记录表");
		}

		private void 试验流转单ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showSampleFile("试验流转单");
		}

		/// <summary>
		/// Marks an entry-error type on the ticked rows, or on the selected row if none are ticked.
		/// A null first item from the dialog means it was cancelled.
		/// </summary>
		private void btnEntryErrorEdit_Click(object sender, EventArgs e)
		{
			int checkedCount = 0;
			for (int i = 0; i < dgvData.Rows.Count; i++)
			{
				if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
				{
					checkedCount++;
				}
			}
			if (dgvData.SelectedRows.Count == 0 && checkedCount == 0)
			{
				MsgShow.ShowSelectRowToUpdate();
				return;
			}
			Tuple<string, string> tuple = new SampleEntryErrorType().ShowMessage();
			if (tuple.Item1 != null)
			{
				bool updated = false;
				List<EntryErrorTypeModel> list = new List<EntryErrorTypeModel>();
				// The checkbox list is used whenever a box is checked. With none checked, the
				// selected row is used instead.
				if (checkedCount > 0)
				{
					for (int j = 0; j < dgvData.Rows.Count; j++)
					{
						if ((bool)dgvData.Rows[j].Cells["选择"].EditedFormattedValue)
						{
							list.Add(new EntryErrorTypeModel
							{
								ZrCode = dgvData.Rows[j].Cells["ZrCode"].Value.ToString(),
								SampleID = dgvData.Rows[j].Cells["样品编号"].Value.ToString(),
								EntryErrorType = tuple.Item1,
								EntryErrorReason = tuple.Item2,
								FC = ZrApplicationMap.ApplicationData.FC1
							});
						}
					}
				}
				else
				{
					list.Add(new EntryErrorTypeModel
					{
						ZrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString(),
						SampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString(),
						EntryErrorType = tuple.Item1,
						EntryErrorReason = tuple.Item2,
						FC = ZrApplicationMap.ApplicationData.FC1
					});
				}
				if (list.Count > 0)
				{
					updated = bLLSampleEntryErrorType.UpdateSampleState(list);
					ZrUserFormBase.Helper.ShowOperateResult(operateResult: updated);
					// Rebinds the whole query rather than just refreshing the pager.
					bindingData();
				}
			}
		}

		private void toolStripCancelTrust_Click(object sender, EventArgs e)
		{
			CancelorCecoveryTrust(1);
		}

		private void toolStripCecoveryTrust_Click(object sender, EventArgs e)
		{
			CancelorCecoveryTrust(0);
		}

		/// <summary>
		/// Argument 1 cancels trusts and 0 restores them; each row goes through its own business
		/// call, and only successes are counted.
		/// </summary>
		private void CancelorCecoveryTrust(int step)
		{
			int checkedCount = 0;
			for (int i = 0; i < dgvData.Rows.Count; i++)
			{
				if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
				{
					checkedCount++;
				}
			}
			if (dgvData.SelectedRows.Count == 0 && dgvData.Rows.Count == 0 && checkedCount == 0)
			{
				MsgShow.ShowSelectRowToUpdate();
				return;
			}
			bool hasRowNotCancelled = false;
			// For a restore, every affected row must already be in the 取消 step. With no checks,
			// every selected row is tested.
			if (step == 0)
			{
				for (int j = 0; j < dgvData.Rows.Count; j++)
				{
					if (checkedCount == 0)
					{
						if (dgvData.Rows[j].Selected && dgvData.Rows[j].Cells["当前阶段"].Value.ToString() != "取消")
						{
							hasRowNotCancelled = true;
							break;
						}
					}
					else if ((bool)dgvData.Rows[j].Cells["选择"].EditedFormattedValue && dgvData.Rows[j].Cells["当前阶段"].Value.ToString() != "取消")
					{
						hasRowNotCancelled = true;
						break;
					}
				}
			}
			if (step == 0 && hasRowNotCancelled)
			{
				MessageBox.Show("请选择阶段属于【取消】阶段的数据,再进行恢复委托！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			string action = ((step == 1) ? "取消" : "恢复");
			// One confirmation wording for zero or one ticked rows and a batch wording for two or
			// more.
			string confirmMessage = ((checkedCount == 0 || checkedCount == 1) ? ("是否确认" + action + "委托？ ") : ("将同时" + action + "多个数据，是否确认" + action + "委托？"));
			if (!MsgShow.MsgOK(confirmMessage))
			{
				return;
			}
			string updateReason = getUpdateReason();
			if (string.IsNullOrEmpty(updateReason))
			{
				return;
			}
			int changedCount = 0;
			// Uses the selected rows when nothing is ticked and the ticked rows otherwise, the
			// same set the restore check tested.
			for (int k = 0; k < dgvData.Rows.Count; k++)
			{
				if (checkedCount == 0)
				{
					if (dgvData.Rows[k].Selected && _bllTrial.CancelorCecoveryTrustSampleStep(dgvData.Rows[k].Cells["ZrCode"].Value.ToString(), dgvData.Rows[k].Cells["样品编号"].Value.ToString(), step, dgvData.Rows[k].Cells["当前阶段"].Value.ToString(), dgvData.Rows[k].Cells["当前天数"].Value.ObjectToString(), updateReason, ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.CurrentUserName, ZrApplicationMap.ApplicationData.FC1))
					{
						changedCount++;
					}
				}
				else if ((bool)dgvData.Rows[k].Cells["选择"].EditedFormattedValue && _bllTrial.CancelorCecoveryTrustSampleStep(dgvData.Rows[k].Cells["ZrCode"].Value.ToString(), dgvData.Rows[k].Cells["样品编号"].Value.ToString(), step, dgvData.Rows[k].Cells["当前阶段"].Value.ToString(), dgvData.Rows[k].Cells["当前天数"].Value.ObjectToString(), updateReason, ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.CurrentUserName, ZrApplicationMap.ApplicationData.FC1))
				{
					changedCount++;
				}
			}
			MsgShow.MsgInfo($"{action}样品数量：{changedCount}条。");
			winFormPager1.RefreshData();
		}

		/// <summary>
		/// Opens the overtime-remark dialog for the ticked rows or the selected row. Two or more
		/// ticked rows need a batch confirmation, and all must share one ZrCode because the dialog
		/// receives a single code.
		/// </summary>
		private void 超时原因填写ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int checkedCount = 0;
			for (int i = 0; i < dgvData.Rows.Count; i++)
			{
				if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
				{
					checkedCount++;
				}
			}
			if (dgvData.SelectedRows.Count == 0 && checkedCount == 0)
			{
				MsgShow.ShowSelectRowToUpdate();
				return;
			}
			List<string> sampleIdList = new List<string>();
			List<string> zrCodeList = new List<string>();
			if (checkedCount > 0)
			{
				if (checkedCount > 1 && !MsgShow.MsgOK("是否进行批量操作"))
				{
					return;
				}
				for (int j = 0; j < dgvData.Rows.Count; j++)
				{
					if ((bool)dgvData.Rows[j].Cells["选择"].EditedFormattedValue)
					{
						sampleIdList.Add(dgvData.Rows[j].Cells["样品编号"].Value.ToString());
						zrCodeList.Add(dgvData.Rows[j].Cells["ZrCode"].Value.ToString());
					}
				}
				if (sampleIdList.Count() > 0)
				{
					if (zrCodeList.Distinct().Count() > 1)
					{
						MsgShow.MsgError("请选择同一个检测项目的编号，再进行批量操作");
						return;
					}
					new FormOvertimeRemark(sampleIdList, zrCodeList[0], ZrApplicationMap.ApplicationData.FC1).ShowDialog();
				}
			}
			else
			{
				// This path uses the selected row.
				sampleIdList.Add(dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString());
				zrCodeList.Add(dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString());
				if (sampleIdList.Count() > 0)
				{
					new FormOvertimeRemark(sampleIdList, zrCodeList[0], ZrApplicationMap.ApplicationData.FC1).ShowDialog();
				}
			}
			// The list is rebound after the dialog whether or not anything was saved.
			Loading loading = new Loading(base.Handle);
			try
			{
				bindingData();
			}
			finally
			{
				loading.HideLoading();
			}
		}

		/// <summary>
		/// A RowID of 0 means no project was picked, and the filters stay as they were.
		/// </summary>
		private void btnSelectProject_Click(object sender, EventArgs e)
		{
			T_SYS_Project project = new ZrProjectManage.Helper().SelectProjectModel();
			if (project.RowID != 0)
			{
				txbProjectName.Text = project.ProjectName;
				txbEntrustOrg.Text = project.EntrustOrg;
				// These flags are cleared only after both Text assignments, because each
				// assignment raises TextChanged, whose handler sets the flag back to true.
				whereIsLikeProject = false;
				whereIsLikeEntrustOrg = false;
			}
		}

		/// <summary>
		/// Standard designer disposal of the components container before the base form disposes
		/// itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: filters in the fixed 300-pixel left panel, and the grid, pager and
		/// toolbar on the right. The grid's double click is wired to the view handler. The export
		/// and column-sort buttons get their handlers from the helpers in Init and Shown. The
		/// custom-condition checkbox starts ticked, so the first loadWhere shows the condition
		/// group.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTrial));
			splitContainer1 = new SplitContainer();
			cmbCheckDepartment = new ComboBox();
			label1 = new Label();
			chkCustomWhere = new CheckBox();
			groupCustomWhere = new GroupBox();
			label11 = new Label();
			cmbCurrentStep = new ComboBox();
			btnSelectCheckClass = new Button();
			label6 = new Label();
			txbCheckClass = new TextBox();
			txbTrustID = new TextBox();
			label2 = new Label();
			txbSampleID = new TextBox();
			dtp委托To = new DateTimePicker();
			txbReportID = new TextBox();
			btnClear = new Button();
			dtp委托From = new DateTimePicker();
			label3 = new Label();
			btnQuery = new Button();
			label7 = new Label();
			label4 = new Label();
			label8 = new Label();
			panel1 = new Panel();
			panel4 = new Panel();
			dgvData = new DataGridView();
			winFormPager1 = new WinFormPager();
			toolStripOperate = new ToolStrip();
			btnChangeShow = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			btnView = new ToolStripButton();
			btnEdit = new ToolStripButton();
			btnExport = new ToolStripButton();
			btnBack = new ToolStripButton();
			btnCasualBack = new ToolStripButton();
			btnDelete = new ToolStripButton();
			btnColumnsSort = new ToolStripButton();
			btnCheckLog = new ToolStripButton();
			btnCreateReport = new ToolStripButton();
			btnViewReport = new ToolStripButton();
			dbtnEntryErrorAndOvertimeMrakEdit = new ToolStripDropDownButton();
			错误类型标记ToolStripMenuItem = new ToolStripMenuItem();
			超时原因填写ToolStripMenuItem = new ToolStripMenuItem();
			toolStripDropDownButton1 = new ToolStripDropDownButton();
			查看委托书ToolStripMenuItem = new ToolStripMenuItem();
			查看委托书附件ToolStripMenuItem = new ToolStripMenuItem();
			toolStripMenuItem1 = new ToolStripSeparator();
			查看记录表ToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			试验流转单ToolStripMenuItem = new ToolStripMenuItem();
			toolStripMenuItem2 = new ToolStripSeparator();
			toolStripCancelTrust = new ToolStripMenuItem();
			toolStripCecoveryTrust = new ToolStripMenuItem();
			btnAddTrustData = new ToolStripButton();
			toolStripButton1 = new ToolStripButton();
			txbProjectName = new TextBox();
			label5 = new Label();
			txbEntrustOrg = new TextBox();
			label9 = new Label();
			btnSelectProject = new Button();
			((ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			panel1.SuspendLayout();
			panel4.SuspendLayout();
			((ISupportInitialize)dgvData).BeginInit();
			toolStripOperate.SuspendLayout();
			SuspendLayout();
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.AutoScroll = true;
			splitContainer1.Panel1.BackColor = Color.Transparent;
			splitContainer1.Panel1.Controls.Add(btnSelectProject);
			splitContainer1.Panel1.Controls.Add(txbEntrustOrg);
			splitContainer1.Panel1.Controls.Add(label9);
			splitContainer1.Panel1.Controls.Add(txbProjectName);
			splitContainer1.Panel1.Controls.Add(label5);
			splitContainer1.Panel1.Controls.Add(cmbCheckDepartment);
			splitContainer1.Panel1.Controls.Add(label1);
			splitContainer1.Panel1.Controls.Add(chkCustomWhere);
			splitContainer1.Panel1.Controls.Add(groupCustomWhere);
			splitContainer1.Panel1.Controls.Add(label11);
			splitContainer1.Panel1.Controls.Add(cmbCurrentStep);
			splitContainer1.Panel1.Controls.Add(btnSelectCheckClass);
			splitContainer1.Panel1.Controls.Add(label6);
			splitContainer1.Panel1.Controls.Add(txbCheckClass);
			splitContainer1.Panel1.Controls.Add(txbTrustID);
			splitContainer1.Panel1.Controls.Add(label2);
			splitContainer1.Panel1.Controls.Add(txbSampleID);
			splitContainer1.Panel1.Controls.Add(dtp委托To);
			splitContainer1.Panel1.Controls.Add(txbReportID);
			splitContainer1.Panel1.Controls.Add(btnClear);
			splitContainer1.Panel1.Controls.Add(dtp委托From);
			splitContainer1.Panel1.Controls.Add(label3);
			splitContainer1.Panel1.Controls.Add(btnQuery);
			splitContainer1.Panel1.Controls.Add(label7);
			splitContainer1.Panel1.Controls.Add(label4);
			splitContainer1.Panel1.Controls.Add(label8);
			splitContainer1.Panel2.Controls.Add(panel1);
			splitContainer1.Panel2.Controls.Add(toolStripOperate);
			splitContainer1.Size = new Size(1243, 536);
			splitContainer1.SplitterDistance = 300;
			splitContainer1.TabIndex = 1;
			cmbCheckDepartment.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbCheckDepartment.FormattingEnabled = true;
			cmbCheckDepartment.Location = new Point(76, 163);
			cmbCheckDepartment.Name = "cmbCheckDepartment";
			cmbCheckDepartment.Size = new Size(156, 20);
			cmbCheckDepartment.TabIndex = 129;
			label1.AutoSize = true;
			label1.BackColor = Color.Transparent;
			label1.ForeColor = Color.Black;
			label1.Location = new Point(20, 166);
			label1.Name = "label1";
			label1.Size = new Size(53, 12);
			label1.TabIndex = 128;
			label1.Text = "检测部门";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			chkCustomWhere.AutoSize = true;
			chkCustomWhere.Checked = true;
			chkCustomWhere.CheckState = CheckState.Checked;
			chkCustomWhere.Location = new Point(38, 245);
			chkCustomWhere.Name = "chkCustomWhere";
			chkCustomWhere.Size = new Size(84, 16);
			chkCustomWhere.TabIndex = 39;
			chkCustomWhere.Text = "自定义条件";
			chkCustomWhere.UseVisualStyleBackColor = true;
			chkCustomWhere.CheckedChanged += chkCustomWhere_CheckedChanged;
			groupCustomWhere.Location = new Point(1, 246);
			groupCustomWhere.Name = "groupCustomWhere";
			groupCustomWhere.Size = new Size(299, 81);
			groupCustomWhere.TabIndex = 103;
			groupCustomWhere.TabStop = false;
			label11.AutoSize = true;
			label11.Location = new Point(20, 192);
			label11.Name = "label11";
			label11.Size = new Size(53, 12);
			label11.TabIndex = 97;
			label11.Text = "当前阶段";
			cmbCurrentStep.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbCurrentStep.FormattingEnabled = true;
			cmbCurrentStep.Location = new Point(76, 189);
			cmbCurrentStep.Name = "cmbCurrentStep";
			cmbCurrentStep.Size = new Size(157, 20);
			cmbCurrentStep.TabIndex = 96;
			btnSelectCheckClass.Location = new Point(239, 2);
			btnSelectCheckClass.Name = "btnSelectCheckClass";
			btnSelectCheckClass.Size = new Size(41, 23);
			btnSelectCheckClass.TabIndex = 43;
			btnSelectCheckClass.Text = "选择";
			btnSelectCheckClass.UseVisualStyleBackColor = true;
			btnSelectCheckClass.Click += btnSelectCheckClass_Click;
			label6.AutoSize = true;
			label6.Location = new Point(20, 8);
			label6.Name = "label6";
			label6.Size = new Size(53, 12);
			label6.TabIndex = 42;
			label6.Text = "检测项目";
			txbCheckClass.Location = new Point(76, 4);
			txbCheckClass.Name = "txbCheckClass";
			txbCheckClass.ReadOnly = true;
			txbCheckClass.Size = new Size(157, 21);
			txbCheckClass.TabIndex = 41;
			txbTrustID.Location = new Point(76, 57);
			txbTrustID.Name = "txbTrustID";
			txbTrustID.Size = new Size(157, 21);
			txbTrustID.TabIndex = 37;
			label2.AutoSize = true;
			label2.Location = new Point(20, 34);
			label2.Name = "label2";
			label2.Size = new Size(53, 12);
			label2.TabIndex = 34;
			label2.Text = "样品编号";
			txbSampleID.Location = new Point(76, 30);
			txbSampleID.Name = "txbSampleID";
			txbSampleID.Size = new Size(157, 21);
			txbSampleID.TabIndex = 33;
			dtp委托To.Checked = false;
			dtp委托To.Format = DateTimePickerFormat.Short;
			dtp委托To.Location = new Point(197, 216);
			dtp委托To.Name = "dtp委托To";
			dtp委托To.ShowCheckBox = true;
			dtp委托To.Size = new Size(98, 21);
			dtp委托To.TabIndex = 27;
			txbReportID.Location = new Point(76, 84);
			txbReportID.Name = "txbReportID";
			txbReportID.Size = new Size(157, 21);
			txbReportID.TabIndex = 23;
			btnClear.Location = new Point(156, 333);
			btnClear.Name = "btnClear";
			btnClear.Size = new Size(75, 23);
			btnClear.TabIndex = 32;
			btnClear.Text = "清空条件";
			btnClear.UseVisualStyleBackColor = true;
			btnClear.Click += btnClear_Click;
			dtp委托From.Checked = false;
			dtp委托From.Format = DateTimePickerFormat.Short;
			dtp委托From.Location = new Point(76, 216);
			dtp委托From.Name = "dtp委托From";
			dtp委托From.ShowCheckBox = true;
			dtp委托From.Size = new Size(100, 21);
			dtp委托From.TabIndex = 28;
			label3.AutoSize = true;
			label3.Location = new Point(20, 61);
			label3.Name = "label3";
			label3.Size = new Size(53, 12);
			label3.TabIndex = 24;
			label3.Text = "委托编号";
			btnQuery.Location = new Point(75, 333);
			btnQuery.Name = "btnQuery";
			btnQuery.Size = new Size(75, 23);
			btnQuery.TabIndex = 31;
			btnQuery.Text = "查询";
			btnQuery.UseVisualStyleBackColor = true;
			btnQuery.Click += btnQuery_Click;
			label7.AutoSize = true;
			label7.Location = new Point(20, 218);
			label7.Name = "label7";
			label7.Size = new Size(53, 12);
			label7.TabIndex = 29;
			label7.Text = "委托日期";
			label4.AutoSize = true;
			label4.Location = new Point(20, 88);
			label4.Name = "label4";
			label4.Size = new Size(53, 12);
			label4.TabIndex = 25;
			label4.Text = "报告编号";
			label8.AutoSize = true;
			label8.Location = new Point(178, 222);
			label8.Name = "label8";
			label8.Size = new Size(17, 12);
			label8.TabIndex = 30;
			label8.Text = "—";
			panel1.Controls.Add(panel4);
			panel1.Controls.Add(winFormPager1);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 39);
			panel1.Name = "panel1";
			panel1.Size = new Size(939, 497);
			panel1.TabIndex = 58;
			panel4.Controls.Add(dgvData);
			panel4.Dock = DockStyle.Fill;
			panel4.Location = new Point(0, 0);
			panel4.Name = "panel4";
			panel4.Size = new Size(939, 466);
			panel4.TabIndex = 98;
			dgvData.AllowUserToAddRows = false;
			dgvData.AllowUserToDeleteRows = false;
			dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvData.Dock = DockStyle.Fill;
			dgvData.Location = new Point(0, 0);
			dgvData.Name = "dgvData";
			dgvData.RowHeadersVisible = false;
			dgvData.RowTemplate.Height = 23;
			dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvData.Size = new Size(939, 466);
			dgvData.TabIndex = 99;
			dgvData.DoubleClick += btnView_Click;
			winFormPager1.BackColor = Color.AliceBlue;
			winFormPager1.BackgroundImage = (Image)resources.GetObject("winFormPager1.BackgroundImage");
			winFormPager1.Dock = DockStyle.Bottom;
			winFormPager1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			winFormPager1.Location = new Point(0, 466);
			winFormPager1.Name = "winFormPager1";
			winFormPager1.PageIndex = 0;
			winFormPager1.RecordCount = 0;
			winFormPager1.Size = new Size(939, 31);
			winFormPager1.TabIndex = 57;
			toolStripOperate.AutoSize = false;
			toolStripOperate.Items.AddRange(new ToolStripItem[] { btnChangeShow, toolStripSeparator1, btnView, btnEdit, btnExport, btnBack, btnCasualBack, btnDelete, btnColumnsSort, btnCheckLog, btnCreateReport, btnViewReport, dbtnEntryErrorAndOvertimeMrakEdit, toolStripDropDownButton1, btnAddTrustData });
			toolStripOperate.Location = new Point(0, 0);
			toolStripOperate.Name = "toolStripOperate";
			toolStripOperate.Size = new Size(939, 39);
			toolStripOperate.TabIndex = 54;
			toolStripOperate.Text = "toolStrip1";
			btnChangeShow.ImageTransparentColor = Color.Magenta;
			btnChangeShow.Name = "btnChangeShow";
			btnChangeShow.Size = new Size(36, 36);
			btnChangeShow.Text = "隐藏";
			btnChangeShow.Click += btnChangeShow_Click;
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 39);
			btnView.ImageTransparentColor = Color.Magenta;
			btnView.Name = "btnView";
			btnView.Size = new Size(36, 36);
			btnView.Text = "查看";
			btnView.Click += btnView_Click;
			btnEdit.ImageTransparentColor = Color.Magenta;
			btnEdit.Name = "btnEdit";
			btnEdit.Size = new Size(36, 36);
			btnEdit.Text = "修改";
			btnEdit.Click += btnEdit_Click;
			btnExport.ImageTransparentColor = Color.Magenta;
			btnExport.Name = "btnExport";
			btnExport.Size = new Size(36, 36);
			btnExport.Text = "导出";
			btnBack.ImageTransparentColor = Color.Magenta;
			btnBack.Name = "btnBack";
			btnBack.Size = new Size(36, 36);
			btnBack.Text = "退回";
			btnBack.Click += btnBack_Click;
			btnCasualBack.ImageTransparentColor = Color.Magenta;
			btnCasualBack.Name = "btnCasualBack";
			btnCasualBack.Size = new Size(60, 36);
			btnCasualBack.Text = "任意退回";
			btnCasualBack.Click += btnCasualBack_Click;
			btnDelete.ImageTransparentColor = Color.Magenta;
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new Size(36, 36);
			btnDelete.Text = "删除";
			btnDelete.Click += btnDelete_Click;
			btnColumnsSort.ImageTransparentColor = Color.Magenta;
			btnColumnsSort.Name = "btnColumnsSort";
			btnColumnsSort.Size = new Size(48, 36);
			btnColumnsSort.Text = "列排序";
			btnCheckLog.ImageTransparentColor = Color.Magenta;
			btnCheckLog.Name = "btnCheckLog";
			btnCheckLog.Size = new Size(60, 36);
			btnCheckLog.Text = "检测日志";
			btnCheckLog.Click += btnCheckLog_Click;
			btnCreateReport.ImageTransparentColor = Color.Magenta;
			btnCreateReport.Name = "btnCreateReport";
			btnCreateReport.Size = new Size(84, 36);
			btnCreateReport.Text = "重新生成报告";
			btnCreateReport.Click += btnCreateReport_Click;
			btnViewReport.ImageTransparentColor = Color.Magenta;
			btnViewReport.Name = "btnViewReport";
			btnViewReport.Size = new Size(60, 36);
			btnViewReport.Text = "报告预览";
			btnViewReport.Click += btnViewReport_Click;
			dbtnEntryErrorAndOvertimeMrakEdit.DisplayStyle = ToolStripItemDisplayStyle.Text;
			dbtnEntryErrorAndOvertimeMrakEdit.DropDownItems.AddRange(new ToolStripItem[] { 错误类型标记ToolStripMenuItem, 超时原因填写ToolStripMenuItem });
			dbtnEntryErrorAndOvertimeMrakEdit.Image = (Image)resources.GetObject("dbtnEntryErrorAndOvertimeMrakEdit.Image");
			dbtnEntryErrorAndOvertimeMrakEdit.ImageTransparentColor = Color.Magenta;
			dbtnEntryErrorAndOvertimeMrakEdit.Name = "dbtnEntryErrorAndOvertimeMrakEdit";
			dbtnEntryErrorAndOvertimeMrakEdit.Size = new Size(122, 36);
			dbtnEntryErrorAndOvertimeMrakEdit.Text = "错误标记/超时原因";
			错误类型标记ToolStripMenuItem.Name = "错误类型标记ToolStripMenuItem";
			错误类型标记ToolStripMenuItem.Size = new Size(148, 22);
			错误类型标记ToolStripMenuItem.Text = "错误类型标记";
			错误类型标记ToolStripMenuItem.Click += btnEntryErrorEdit_Click;
			超时原因填写ToolStripMenuItem.Name = "超时原因填写ToolStripMenuItem";
			超时原因填写ToolStripMenuItem.Size = new Size(148, 22);
			超时原因填写ToolStripMenuItem.Text = "超时原因备注";
			超时原因填写ToolStripMenuItem.Click += 超时原因填写ToolStripMenuItem_Click;
			toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { 查看委托书ToolStripMenuItem, 查看委托书附件ToolStripMenuItem, toolStripMenuItem1, 查看记录表ToolStripMenuItem, toolStripSeparator2, 试验流转单ToolStripMenuItem, toolStripMenuItem2, toolStripCancelTrust, toolStripCecoveryTrust });
			toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
			toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			toolStripDropDownButton1.Size = new Size(45, 36);
			toolStripDropDownButton1.Text = "其他";
			查看委托书ToolStripMenuItem.Name = "查看委托书ToolStripMenuItem";
			查看委托书ToolStripMenuItem.Size = new Size(160, 22);
			查看委托书ToolStripMenuItem.Text = "查看委托书";
			查看委托书ToolStripMenuItem.Click += 查看委托书ToolStripMenuItem_Click;
			查看委托书附件ToolStripMenuItem.Name = "查看委托书附件ToolStripMenuItem";
			查看委托书附件ToolStripMenuItem.Size = new Size(160, 22);
			查看委托书附件ToolStripMenuItem.Text = "查看委托书附件";
			查看委托书附件ToolStripMenuItem.Click += 查看委托书附件ToolStripMenuItem_Click;
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new Size(157, 6);
			查看记录表ToolStripMenuItem.Name = "查看记录表ToolStripMenuItem";
			查看记录表ToolStripMenuItem.Size = new Size(160, 22);
			查看记录表ToolStripMenuItem.Text = "查看记录表";
			查看记录表ToolStripMenuItem.Click += 查看记录表ToolStripMenuItem_Click;
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(157, 6);
			试验流转单ToolStripMenuItem.Name = "试验流转单ToolStripMenuItem";
			试验流转单ToolStripMenuItem.Size = new Size(160, 22);
			试验流转单ToolStripMenuItem.Text = "试验流转单";
			试验流转单ToolStripMenuItem.Click += 试验流转单ToolStripMenuItem_Click;
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Size = new Size(157, 6);
			toolStripCancelTrust.Name = "toolStripCancelTrust";
			toolStripCancelTrust.Size = new Size(160, 22);
			toolStripCancelTrust.Text = "取消委托";
			toolStripCancelTrust.Click += toolStripCancelTrust_Click;
			toolStripCecoveryTrust.Name = "toolStripCecoveryTrust";
			toolStripCecoveryTrust.Size = new Size(160, 22);
			toolStripCecoveryTrust.Text = "恢复委托";
			toolStripCecoveryTrust.Click += toolStripCecoveryTrust_Click;
			btnAddTrustData.DisplayStyle = ToolStripItemDisplayStyle.Text;
			btnAddTrustData.ImageTransparentColor = Color.Magenta;
			btnAddTrustData.Name = "btnAddTrustData";
			btnAddTrustData.Size = new Size(144, 36);
			btnAddTrustData.Text = "提交委托数据到运维平台";
			btnAddTrustData.Click += btnAddTrustData_Click;
			toolStripButton1.Name = "toolStripButton1";
			toolStripButton1.Size = new Size(23, 23);
			txbProjectName.Location = new Point(76, 110);
			txbProjectName.Name = "txbProjectName";
			txbProjectName.Size = new Size(157, 21);
			txbProjectName.TabIndex = 130;
			label5.AutoSize = true;
			label5.Location = new Point(20, 114);
			label5.Name = "label5";
			label5.Size = new Size(53, 12);
			label5.TabIndex = 131;
			label5.Text = "工程名称";
			txbEntrustOrg.Location = new Point(76, 137);
			txbEntrustOrg.Name = "txbEntrustOrg";
			txbEntrustOrg.Size = new Size(157, 21);
			txbEntrustOrg.TabIndex = 132;
			label9.AutoSize = true;
			label9.Location = new Point(20, 140);
			label9.Name = "label9";
			label9.Size = new Size(53, 12);
			label9.TabIndex = 133;
			label9.Text = "委托单位";
			btnSelectProject.Location = new Point(239, 108);
			btnSelectProject.Name = "btnSelectProject";
			btnSelectProject.Size = new Size(41, 23);
			btnSelectProject.TabIndex = 145;
			btnSelectProject.Text = "选择";
			btnSelectProject.UseVisualStyleBackColor = true;
			btnSelectProject.Click += btnSelectProject_Click;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1243, 536);
			Controls.Add(splitContainer1);
			Location = new Point(0, 0);
			Margin = new Padding(4);
			Name = "FormTrial";
			Text = "台账 - 试验列表";
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel1.PerformLayout();
			splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel4.ResumeLayout(false);
			((ISupportInitialize)dgvData).EndInit();
			toolStripOperate.ResumeLayout(false);
			toolStripOperate.PerformLayout();
			ResumeLayout(false);
		}
	}
}
