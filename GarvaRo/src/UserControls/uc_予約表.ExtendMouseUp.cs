/*
 * Finishes a drag that stretches a reservation or blocked-time panel on the booking grid. It snaps
 * the panel's trailing edge to the next slot boundary and reads the new end time from TimeList at
 * that slot. The bottom edge is used in the vertical layout and the right edge in the chair layout
 * (RSV_TABLE_KIND_椅子横). The new range passes several checks and is then saved and the grid
 * reloaded, or the panel is shrunk back to iPanelSize and repainted. Drag-state fields are reset
 * afterwards, and the finally block restarts the refresh timer and forces an immediate refresh and
 * date change.
 */
using GarvaRo.Forms;
using Classes;
using System;
using System.Drawing;
using System.Windows.Forms;
using CyroTix.Win.Control;

namespace GarvaRo.UserControls
{
	public partial class uc_予約表 : uc_ベース用
	{
		/// <summary>
		/// Does the real work only when an extend drag was started (bExtendFlg) and rInfoExtend
		/// holds the dragged entry; otherwise it just resets the drag fields and runs the finally
		/// block.
		/// </summary>
		private void lblExtend_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Auto refresh is held off for the whole handler so a timer tick cannot rebuild
				// panels while rInfoExtend's panel is being resized and saved; the finally block
				// turns it back on.
				this.bRefreshFlg = false;
				this.tmRefresh.Stop();
				if (this.bExtendFlg && this.rInfoExtend != null)
				{
					// SetRsvRegPoint(false) runs only while the registration form is absent, both
					// here and again in finally; when the form is open, DispRsvRegPoint is called
					// near the end instead.
					if (this.fm予約登録 == null || this.fm予約登録.IsDisposed)
					{
						this.SetRsvRegPoint(false);
					}
					// The remainder is taken on the last pixel row (or column in the chair layout)
					// against the slot size; a nonzero remainder means the edge sits inside a slot
					// and has to be snapped.
					if (((0 < (this.rInfoExtend.Panel.Top + this.rInfoExtend.Panel.Height - 1) % this.iRsvHeight && Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横) || (0 < (this.rInfoExtend.Panel.Left + this.rInfoExtend.Panel.Width - 1) % this.iRsvWidth && Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横)))
					{
						if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
						{
							// Example: Top 0, Height 50, iRsvHeight 20 gives remainder 49 % 20 =
							// 9, so Height becomes 50 - 9 + 20 = 61 and the last row is 60, the
							// first pixel of slot 3. The edge only ever moves forward.
							this.rInfoExtend.Panel.Height = this.rInfoExtend.Panel.Height - (this.rInfoExtend.Panel.Top + this.rInfoExtend.Panel.Height - 1) % this.iRsvHeight + this.iRsvHeight;
						}
						else
						{
							this.rInfoExtend.Panel.Width = this.rInfoExtend.Panel.Width - (this.rInfoExtend.Panel.Left + this.rInfoExtend.Panel.Width - 1) % this.iRsvWidth + this.iRsvWidth;
							// Keeps the staff colour strip flush with the panel's right edge after
							// the width changes.
							this.rInfoExtend.StaffColorLabel.Left = this.rInfoExtend.Panel.Width - this.rInfoExtend.StaffColorLabel.Width;
						}
						// The resize changed BackLabel's size, so the gradient bitmap is rebuilt
						// for these three kinds; any other kind keeps its current image until the
						// grid is reloaded.
						if (this.rInfoExtend.RsvKind == RsvKind.未来店)
						{
							// The bitmap is one pixel wider and two taller than the label, and the
							// brush and fill both use VisibleClipBounds, so the whole bitmap is
							// covered.
							System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(this.rInfoExtend.BackLabel.Width + 1, this.rInfoExtend.BackLabel.Height + 2);
							System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
							// This is the default pair for 未来店; it is replaced below only when
							// g_TreatKind matches the tested value.
							System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphics.VisibleClipBounds, System.Drawing.Color.White, System.Drawing.Color.WhiteSmoke, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
							// Colours split by visits (new when NewKbn is "1" or VisitCount is 0,
							// then 1 to 3, then 4 or more) and by NominateKbn == "1". A negative
							// VisitCount with NewKbn not "1" matches no branch and keeps the
							// default.
							if (Global.g_TreatKind == "DORRIRIA")
							{
								if ((this.rInfoExtend.NewKbn == "1" || this.rInfoExtend.VisitCount == 0) && this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphics.VisibleClipBounds, this.DORRIRIA_COLOR_新規指名未来店_上, this.DORRIRIA_COLOR_新規指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if ((this.rInfoExtend.NewKbn == "1" || this.rInfoExtend.VisitCount == 0) && this.rInfoExtend.NominateKbn != "1")
								{
									linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphics.VisibleClipBounds, this.DORRIRIA_COLOR_新規フリー未来店_上, this.DORRIRIA_COLOR_新規フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 1 && this.rInfoExtend.VisitCount <= 3 && this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphics.VisibleClipBounds, this.DORRIRIA_COLOR_準既存指名未来店_上, this.DORRIRIA_COLOR_準既存指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 1 && this.rInfoExtend.VisitCount <= 3 && this.rInfoExtend.NominateKbn != "1")
								{
									linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphics.VisibleClipBounds, this.DORRIRIA_COLOR_準既存フリー未来店_上, this.DORRIRIA_COLOR_準既存フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 4 && this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphics.VisibleClipBounds, this.DORRIRIA_COLOR_既存指名未来店_上, this.DORRIRIA_COLOR_既存指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 4 && this.rInfoExtend.NominateKbn != "1")
								{
									linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphics.VisibleClipBounds, this.DORRIRIA_COLOR_既存フリー未来店_上, this.DORRIRIA_COLOR_既存フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
							}
							// The bitmap is handed to BackLabel.Image and stays alive there; only
							// the brush and the Graphics are disposed.
							graphics.FillRectangle(linearGradientBrush, graphics.VisibleClipBounds);
							this.rInfoExtend.BackLabel.Image = bitmap;
							linearGradientBrush.Dispose();
							graphics.Dispose();
						}
						else if (this.rInfoExtend.RsvKind == RsvKind.仮登録)
						{
							System.Drawing.Bitmap bitmap2 = new System.Drawing.Bitmap(this.rInfoExtend.BackLabel.Width + 1, this.rInfoExtend.BackLabel.Height + 2);
							System.Drawing.Graphics graphics2 = System.Drawing.Graphics.FromImage(bitmap2);
							// 仮登録 and 来店中 start from different defaults but share the same
							// nominated and free override colours below.
							System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics2.VisibleClipBounds, System.Drawing.Color.NavajoWhite, System.Drawing.Color.SandyBrown, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
							if (Global.g_TreatKind == "DORRIRIA")
							{
								if (this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics2.VisibleClipBounds, this.DORRIRIA_COLOR_指名来店_上, this.DORRIRIA_COLOR_指名来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else
								{
                                    linearGradientBrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics2.VisibleClipBounds, this.DORRIRIA_COLOR_フリー来店_上, this.DORRIRIA_COLOR_フリー来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
							}
							graphics2.FillRectangle(linearGradientBrush2, graphics2.VisibleClipBounds);
							this.rInfoExtend.BackLabel.Image = bitmap2;
							linearGradientBrush2.Dispose();
							graphics2.Dispose();
						}
						else if (this.rInfoExtend.RsvKind == RsvKind.来店中)
						{
							System.Drawing.Bitmap bitmap3 = new System.Drawing.Bitmap(this.rInfoExtend.BackLabel.Width + 1, this.rInfoExtend.BackLabel.Height + 2);
							System.Drawing.Graphics graphics3 = System.Drawing.Graphics.FromImage(bitmap3);
							System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush3 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics3.VisibleClipBounds, System.Drawing.Color.Azure, System.Drawing.Color.LightSkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
							if (Global.g_TreatKind == "DORRIRIA")
							{
								if (this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush3 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics3.VisibleClipBounds, this.DORRIRIA_COLOR_指名来店_上, this.DORRIRIA_COLOR_指名来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else
								{
									linearGradientBrush3 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics3.VisibleClipBounds, this.DORRIRIA_COLOR_フリー来店_上, this.DORRIRIA_COLOR_フリー来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
							}
							graphics3.FillRectangle(linearGradientBrush3, graphics3.VisibleClipBounds);
							this.rInfoExtend.BackLabel.Image = bitmap3;
							linearGradientBrush3.Dispose();
							graphics3.Dispose();
						}
					}
					this.btnFrontDate.Focus();
					// num is the slot that holds the trailing edge; in the example above, last row
					// 60 with slot size 20 gives num 3, and TimeList[3].Text becomes the new end
					// time.
					int num = 0;
					string text = this.rInfoExtend.StaffCode;
					if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
					{
						num = (this.rInfoExtend.Panel.Top + this.rInfoExtend.Panel.Height - 1) / this.iRsvHeight;
					}
					else
					{
						num = (this.rInfoExtend.Panel.Left + this.rInfoExtend.Panel.Width - 1) / this.iRsvWidth;
						// In the chair layout the row key used for the overlap check is the chair
						// code instead of the staff code.
						text = this.rInfoExtend.ChairCode;
					}
					// flag only ever goes from true to false, and every later check that reads
					// TimeList[num] runs only while it is still true, so an out-of-range num is
					// never used as an index.
					bool flag = true;
					// An edge past the last slot cannot map to a time, so a message is shown and
					// the panel is reverted.
					if (this.TimeList.Count <= num)
					{
						MessageBox.Show("予約表の上限を超える登録はできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						flag = false;
					}
					// If the edge lands on the current end time, nothing would change, so the
					// revert path is taken without any message.
					if (flag && this.TimeList[num].Text == this.rInfoExtend.EndTime)
					{
						flag = false;
					}
					// Created here, outside the branch, because the save step further down calls
					// Regist on this same object for blocked-time entries.
					ReservationProhibited reservationProhibited = new ReservationProhibited();
					if (flag)
					{
						// Blocked-time entries are validated through ReservationProhibited.Check
						// with a single staff entry; every other kind goes through UpdateRsvCheck.
						if (this.rInfoExtend.RsvKind == RsvKind.予約禁止)
						{
							StaffDataClass staffDataClass = new StaffDataClass();
							int num2 = 0;
							if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
							{
								// num2 is computed exactly like num, so both name the same slot.
								num2 = (this.rInfoExtend.Panel.Top + this.rInfoExtend.Panel.Height - 1) / this.iRsvHeight;
								reservationProhibited.ChairUse = false;
							}
							else
							{
								num2 = (this.rInfoExtend.Panel.Left + this.rInfoExtend.Panel.Width - 1) / this.iRsvWidth;
								reservationProhibited.ChairUse = true;
							}
							reservationProhibited.RsvRegCheckRsvDate = this.RsvRegCheckRsvDate;
							reservationProhibited.RsvRegCheckStaffCodeMain = this.RsvRegCheckStaffCodeMain;
							reservationProhibited.RsvRegCheckRsvHourMain = this.RsvRegCheckRsvHourMain;
							reservationProhibited.RsvRegCheckRsvMinuteMain = this.RsvRegCheckRsvMinuteMain;
							reservationProhibited.RsvRegCheckTimeMain = this.RsvRegCheckTimeMain;
							staffDataClass.Code = this.rInfoExtend.StaffCode;
							staffDataClass.Name = this.rInfoExtend.StaffName;
							staffDataClass.ChairCode = this.rInfoExtend.ChairCode;
							// Start and end are passed as "H:mm" strings; Hour and Minute come
							// from the unchanged start time.
							reservationProhibited.StartTime = System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("H:mm");
							reservationProhibited.EndTime = System.DateTime.Parse(this.TimeList[num2].Text).ToString("H:mm");
							staffDataClass.Hour = int.Parse(System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("HH"));
							staffDataClass.Minute = int.Parse(System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("mm"));
							// Both times are put on one fixed date so that subtracting them gives
							// the duration; the branches below push one or both to the next day
							// for ranges that cross midnight relative to iStartHour.
							System.DateTime dt = System.DateTime.Parse("1900/01/01 " + this.TimeList[num2].Text + ":00");
							System.DateTime dateTime = System.DateTime.Parse("1900/01/01 " + System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("H:mm") + ":00");
							// Examples with iStartHour 9: 22:00 to 1:00 has start after end, so
							// the end moves a day and gives 180 minutes; 1:00 to 2:00 starts
							// before 9, so both move and it stays 60; 9:00 to 9:00 gives 900 <=
							// 900, so the end moves and it is 1440.
							if (dateTime.Hour < this.iStartHour)
							{
								dateTime = dateTime.AddDays(1.0);
								dt = dt.AddDays(1.0);
							}
							else if (dateTime > dt)
							{
								dt = dt.AddDays(1.0);
							}
							else if (dt.Hour * 100 + dt.Minute <= this.iStartHour * 100)
							{
								dt = dt.AddDays(1.0);
							}
							double totalMinutes = (dt - dateTime).TotalMinutes;
							// Both times carry zero seconds, so TotalMinutes prints as a whole
							// number and int.Parse accepts it.
							staffDataClass.Time = int.Parse(totalMinutes.ToString());
							staffDataClass.Waku = reservationProhibited.GetFrame(staffDataClass.Code);
							staffDataClass.Kind = "主担当者";
							staffDataClass.Gender = this.rInfoExtend.GenderSelect;
							// The management-table value must parse as an integer; otherwise
							// int.Parse throws and the handler ends in the catch block.
							reservationProhibited.StartHour = int.Parse(Global.getdata_managementTable("開店時間")) - 5;
							reservationProhibited.RsvCode = this.rInfoExtend.RsvCode;
							reservationProhibited.RsvDate = this.rInfoExtend.RsvDate;
							reservationProhibited.StaffList.Add(staffDataClass);
							// A failed Check sends the panel to the revert path.
							if (!reservationProhibited.Check())
							{
								flag = false;
							}
						}
						else
						{
							// The start time is unchanged and the end is the snapped slot's text;
							// the result decides whether to continue.
							flag = this.UpdateRsvCheck(this.rInfoExtend.RsvCode, text, this.rInfoExtend.StartTime, this.TimeList[num].Text, this.rInfoExtend.Sub, this.rInfoExtend.RsvDate);
						}
					}
					// When shifts are displayed, the new range must also fit the dragged staff's
					// shift. If no StaffInfoList entry matches, empty strings are passed to
					// ShiftTimeCheck.
					if (flag && this.bDispShift)
					{
						string strStaffShiftS = "";
						string strStaffShiftE = "";
						foreach (StaffInfo current in this.StaffInfoList)
						{
							if (this.rInfoExtend.StaffCode == current.StaffCode)
							{
								strStaffShiftS = current.ShiftStart;
								strStaffShiftE = current.ShiftEnd;
								break;
							}
						}
						flag = this.ShiftTimeCheck(strStaffShiftS, strStaffShiftE, this.rInfoExtend.StartTime, this.TimeList[num].Text);
					}
					// This check is not gated on flag, so its message can appear even after an
					// earlier check has failed. An empty RsvCode skips it.
					if (this.rInfoExtend.RsvCode != "" && Global.ColumnChkWeb("予約テーブル", "かんざし予約ID") && !Global.CheckKanzashi(this.rInfoExtend.RsvCode))
					{
						MessageBox.Show("ただいま予約更新中のため時間の変更ができません。\r\n少々お待ち頂き、再度変更を行ってください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						flag = false;
					}
					if (flag)
					{
						// Without a prompt (iMessageDisp other than 1), the result stays Yes and
						// the change goes ahead.
						DialogResult dialogResult = DialogResult.Yes;
						if (this.iMessageDisp == 1)
						{
							if (this.rInfoExtend.RsvKind != RsvKind.予約禁止)
							{
								string str = "";
								str = str + this.rInfoExtend.GuestName + " 様\r\n";
								// The prompt shows the guest, the old range and the new range; the
								// default button is No, so pressing Enter cancels.
								str = str + System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("H:mm") + "～" + System.DateTime.Parse(this.rInfoExtend.EndTime).ToString("H:mm") + "　の予約を\r\n";
                                str = str + System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("H:mm") + "～" + this.TimeList[num].Text + "　に変更してもよろしいですか？";
								dialogResult = MessageBox.Show(str, "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
							}
							else
							{
								string str2 = "";
								str2 = str2 + System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("H:mm") + "～" + System.DateTime.Parse(this.rInfoExtend.EndTime).ToString("H:mm") + "　の予約禁止を\r\n";
                                str2 = str2 + System.DateTime.Parse(this.rInfoExtend.StartTime).ToString("H:mm") + "～" + this.TimeList[num].Text + "　に変更してもよろしいですか？";
								dialogResult = MessageBox.Show(str2, "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
							}
						}
						if (dialogResult == DialogResult.No)
						{
							flag = false;
						}
					}
					if (flag)
					{
						string errMsg = "";
						if (this.rInfoExtend.RsvKind != RsvKind.予約禁止)
						{
							// The second argument is the staff code in the vertical layout and the
							// chair code in the chair layout, matching the key that was checked
							// earlier.
							if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
							{
								this.UpdateRsv(this.rInfoExtend.RsvCode, this.rInfoExtend.StaffCode, this.rInfoExtend.StaffName, this.rInfoExtend.StartTime, this.TimeList[num].Text, this.rInfoExtend.Sub, false, this.rInfoExtend.RsvDate, this.rInfoExtend.RsvDate, ref errMsg);
							}
							else
							{
								this.UpdateRsv(this.rInfoExtend.RsvCode, this.rInfoExtend.ChairCode, this.rInfoExtend.StaffName, this.rInfoExtend.StartTime, this.TimeList[num].Text, this.rInfoExtend.Sub, false, this.rInfoExtend.RsvDate, this.rInfoExtend.RsvDate, ref errMsg);
							}
						}
						else if (reservationProhibited.Regist(false))
						{
							foreach (RsvInfo current2 in this.RsvInfoList)
							{
								// The negated inequality selects the entry whose code equals the
								// registered one; only the first match is updated.
								if (!(current2.RsvCode != reservationProhibited.RsvCode))
								{
									current2.RsvCode = reservationProhibited.NewRsvCode;
									current2.RsvDate = reservationProhibited.RsvDate;
									if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
									{
										current2.StaffCode = reservationProhibited.StaffList[0].Code;
										current2.StaffName = reservationProhibited.StaffList[0].Name;
									}
									else
									{
										current2.ChairCode = reservationProhibited.StaffList[0].ChairCode;
									}
									current2.StartTime = System.DateTime.Parse(reservationProhibited.StartTime).ToString("HH:mm");
									current2.EndTime = System.DateTime.Parse(reservationProhibited.EndTime).ToString("HH:mm");
									current2.RsvMinute = reservationProhibited.StaffList[0].Time;
									break;
								}
							}
							this.dtRefreshMultiCtl = System.DateTime.Now;
							Utility.WritePrivateProfileString("INIT", "YoyakuRefreshTime", this.dtRefreshMultiCtl.ToString("yyyy/MM/dd HH:mm:ss"), Global.g_IniFilePath + "Astaff2.ini");
						}
						// The grid reloads whether or not Regist succeeded; when tab index 2 is
						// showing, the list for the selected calendar date is rebuilt too.
						this.InitializeRsv(false);
						if (this.tc.SelectedIndex == 2)
						{
							this.DispRsvList(this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
						}
					}
					else
					{
						// Revert path: the size goes back to iPanelSize, and the background is
						// always rebuilt because the panel has just been resized.
						if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
						{
							this.rInfoExtend.Panel.Height = this.iPanelSize;
						}
						else
						{
							this.rInfoExtend.Panel.Width = this.iPanelSize;
							this.rInfoExtend.StaffColorLabel.Left = this.rInfoExtend.Panel.Width - this.rInfoExtend.StaffColorLabel.Width;
						}
						if (this.rInfoExtend.RsvKind == RsvKind.未来店)
						{
							System.Drawing.Bitmap bitmap4 = new System.Drawing.Bitmap(this.rInfoExtend.BackLabel.Width + 1, this.rInfoExtend.BackLabel.Height + 2);
							System.Drawing.Graphics graphics4 = System.Drawing.Graphics.FromImage(bitmap4);
							System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush4 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics4.VisibleClipBounds, System.Drawing.Color.White, System.Drawing.Color.WhiteSmoke, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
							if (Global.g_TreatKind == "DORRIRIA")
							{
								if ((this.rInfoExtend.NewKbn == "1" || this.rInfoExtend.VisitCount == 0) && this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush4 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics4.VisibleClipBounds, this.DORRIRIA_COLOR_新規指名未来店_上, this.DORRIRIA_COLOR_新規指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if ((this.rInfoExtend.NewKbn == "1" || this.rInfoExtend.VisitCount == 0) && this.rInfoExtend.NominateKbn != "1")
								{
									linearGradientBrush4 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics4.VisibleClipBounds, this.DORRIRIA_COLOR_新規フリー未来店_上, this.DORRIRIA_COLOR_新規フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 1 && this.rInfoExtend.VisitCount <= 3 && this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush4 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics4.VisibleClipBounds, this.DORRIRIA_COLOR_準既存指名未来店_上, this.DORRIRIA_COLOR_準既存指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 1 && this.rInfoExtend.VisitCount <= 3 && this.rInfoExtend.NominateKbn != "1")
								{
									linearGradientBrush4 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics4.VisibleClipBounds, this.DORRIRIA_COLOR_準既存フリー未来店_上, this.DORRIRIA_COLOR_準既存フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 4 && this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush4 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics4.VisibleClipBounds, this.DORRIRIA_COLOR_既存指名未来店_上, this.DORRIRIA_COLOR_既存指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else if (this.rInfoExtend.VisitCount >= 4 && this.rInfoExtend.NominateKbn != "1")
								{
									linearGradientBrush4 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics4.VisibleClipBounds, this.DORRIRIA_COLOR_既存フリー未来店_上, this.DORRIRIA_COLOR_既存フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
							}
							graphics4.FillRectangle(linearGradientBrush4, graphics4.VisibleClipBounds);
							this.rInfoExtend.BackLabel.Image = bitmap4;
							linearGradientBrush4.Dispose();
							graphics4.Dispose();
						}
						else if (this.rInfoExtend.RsvKind == RsvKind.仮登録)
						{
							System.Drawing.Bitmap bitmap5 = new System.Drawing.Bitmap(this.rInfoExtend.BackLabel.Width + 1, this.rInfoExtend.BackLabel.Height + 2);
							System.Drawing.Graphics graphics5 = System.Drawing.Graphics.FromImage(bitmap5);
							System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush5 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics5.VisibleClipBounds, System.Drawing.Color.NavajoWhite, System.Drawing.Color.SandyBrown, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
							if (Global.g_TreatKind == "DORRIRIA")
							{
								if (this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush5 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics5.VisibleClipBounds, this.DORRIRIA_COLOR_指名来店_上, this.DORRIRIA_COLOR_指名来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else
								{
                                    linearGradientBrush5 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics5.VisibleClipBounds, this.DORRIRIA_COLOR_フリー来店_上, this.DORRIRIA_COLOR_フリー来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
							}
							graphics5.FillRectangle(linearGradientBrush5, graphics5.VisibleClipBounds);
							this.rInfoExtend.BackLabel.Image = bitmap5;
							linearGradientBrush5.Dispose();
							graphics5.Dispose();
						}
						else if (this.rInfoExtend.RsvKind == RsvKind.来店中)
						{
							System.Drawing.Bitmap bitmap6 = new System.Drawing.Bitmap(this.rInfoExtend.BackLabel.Width + 1, this.rInfoExtend.BackLabel.Height + 2);
							System.Drawing.Graphics graphics6 = System.Drawing.Graphics.FromImage(bitmap6);
							System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush6 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics6.VisibleClipBounds, System.Drawing.Color.Azure, System.Drawing.Color.LightSkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
							if (Global.g_TreatKind == "DORRIRIA")
							{
								if (this.rInfoExtend.NominateKbn == "1")
								{
									linearGradientBrush6 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics6.VisibleClipBounds, this.DORRIRIA_COLOR_指名来店_上, this.DORRIRIA_COLOR_指名来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
								else
								{
									linearGradientBrush6 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics6.VisibleClipBounds, this.DORRIRIA_COLOR_フリー来店_上, this.DORRIRIA_COLOR_フリー来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								}
							}
							graphics6.FillRectangle(linearGradientBrush6, graphics6.VisibleClipBounds);
							this.rInfoExtend.BackLabel.Image = bitmap6;
							linearGradientBrush6.Dispose();
							graphics6.Dispose();
						}
						else if (this.rInfoExtend.RsvKind == RsvKind.予約禁止)
						{
							System.Drawing.Bitmap bitmap7 = new System.Drawing.Bitmap(this.rInfoExtend.BackLabel.Width + 1, this.rInfoExtend.BackLabel.Height + 2);
							System.Drawing.Graphics graphics7 = System.Drawing.Graphics.FromImage(bitmap7);
							System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush7 = new System.Drawing.Drawing2D.LinearGradientBrush(graphics7.VisibleClipBounds, System.Drawing.Color.LightSteelBlue, System.Drawing.Color.LightSteelBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
							graphics7.FillRectangle(linearGradientBrush7, graphics7.VisibleClipBounds);
							this.rInfoExtend.BackLabel.Image = bitmap7;
							linearGradientBrush7.Dispose();
							graphics7.Dispose();
						}
					}
					// While the registration form is open, the point for its reservation (code
					// plus sub) is shown again on the grid.
					if (this.fm予約登録 != null && !this.fm予約登録.IsDisposed)
					{
						this.DispRsvRegPoint(this.fm予約登録.p_RsvCode + this.fm予約登録.p_Sub);
					}
				}
				// Clears the drag state so the next drag starts from -1 and empty values; this
				// runs even when no extend drag was active. An exception thrown earlier skips this
				// reset.
				this.bExtendFlg = false;
				this.rInfoExtend = new RsvInfo();
				this.iPanelSize = 0;
				base.Cursor = System.Windows.Forms.Cursors.Default;
				this.iMovedTop = -1;
				this.iMovedLeft = -1;
				this.iTimeCount = -1;
				this.strMovedStaffCode = "";
				this.strMovedStaffName = "";
				this.strMovedStaffGender = "";
				this.strMovedStaffShiftS = "";
				this.strMovedStaffShiftE = "";
				this.strMovedDate = "";
				this.iMouseDownX = -1;
				this.iMouseDownY = -1;
				this.strMouseDownRsvCode = "";
			}
			catch (System.Exception ex)
			{
				// Exceptions, for example from DateTime.Parse or int.Parse, are only logged; the
				// finally block still runs.
				Utility.ErrLog(ex.ToString());
			}
			finally
			{
				this.bRefreshFlg = true;
				this.tmRefresh.Start();
				if (this.fm予約登録 == null || this.fm予約登録.IsDisposed)
				{
					this.SetRsvRegPoint(false);
				}
				// Forces an immediate refresh: manual flags are set, iRefreshCnt is set to 180,
				// and tmRefresh_Tick is called directly with ManualFLG true only for that call.
				// DateChange runs last.
				this.bManualUpdateFlg = true;
				this.bRefreshFlg = true;
				this.iRefreshCnt = 180;
				this.ManualFLG = true;
				this.tmRefresh_Tick(null, null);
				this.ManualFLG = false;
				this.DateChange();
			}
		}
	}
}
