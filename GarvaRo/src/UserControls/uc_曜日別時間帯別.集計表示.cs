/*
 * Adds value labels to three C1Chart charts: c1Chart1, c1Chart2 and c1Chart3. DispButton_Click
 * reads each chart's own plotted Y values, adding yen labels from chart group 0 and person-count
 * labels from chart group 1. btnCus_Click adds only yen labels, taking the values from UriCus1,
 * UriCus2 and UriCus3. Both handlers first drop the old labels so that clicks do not stack them,
 * and both size the font from the primary screen's working-area width and CheckCount. The button6,
 * button8 and button9 handlers only forward to these handlers or to ClearButton_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarvaRo;
using ClsOffice;
using C1.Win.C1Chart;

namespace GarvaRo.UserControls
{
	public partial class uc_曜日別時間帯別:uc_ベース用
	{

		/// <summary>
		/// Rebuilds every label from the data already plotted in the charts. Each chart gets one
		/// pass for chart group 0 (yen) and one pass for chart group 1 (people). Within a chart
		/// both passes attach to the same points, so the pairs must keep different offsets to stay
		/// readable.
		/// </summary>
		private void DispButton_Click(object sender, EventArgs e)//集計表示ボタン
		{


			// Only c1Chart1's label count is checked, but all three collections are cleared in the
			// same step. If c1Chart1 has no labels, any labels on c1Chart2 or c1Chart3 stay in
			// place.
			if (c1Chart1.ChartLabels.LabelsCollection.Count > 0)
			{
				c1Chart1.ChartLabels.LabelsCollection.Clear();
				c1Chart2.ChartLabels.LabelsCollection.Clear();
				c1Chart3.ChartLabels.LabelsCollection.Clear();

			}





			//ラベル付け

			//売上高のラベル
			int aX;

			// One label is made per Y value in the first series of group 0, so an empty series
			// adds no labels.
			aX = c1Chart1.ChartGroups[0].ChartData.SeriesList[0].Y.Length;

			for (int i1 = 0; i1 < aX; i1++)
			{

				// AddNewLabel both creates the label and adds it to the chart's collection, so it
				// is already registered before it is styled.
				C1.Win.C1Chart.Label aXLabel = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				// With Offset 3 and Connected true, the sales label sits close to its point with a
				// connector line, and Auto lets the chart pick the side.
				aXLabel.Offset = 3;
				aXLabel.Connected = true;
				// DataIndex pins the label to point i1 of group 0, series 0, so it follows that
				// point when the chart is redrawn.
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// The Y value must print as a whole number or int.Parse throws FormatException.
				// Example: 1234567 prints as "1,234,567円", using the current culture's group
				// separator.
				aXLabel.Text = string.Format("{0:#,0}", int.Parse((c1Chart1.ChartGroups[0].ChartData.SeriesList[0].Y[i1]).ToString())) + "円";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					// On screens up to 1024 wide, the font shrinks as CheckCount grows. Below 4 it
					// is 7pt, at 4 it is 6pt, at 5 it is 5pt, and at 6 or more it is 4pt.
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					// On screens 1025 to 1280 wide, only CheckCount equal to 6 drops the font to
					// 5pt; every other count gets 7pt.
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					// Screens wider than 1280 always get 8pt, whatever CheckCount is.
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}


			//客数のラベル
			aX = c1Chart1.ChartGroups[1].ChartData.SeriesList[0].Y.Length;

			for (int i1 = 0; i1 < aX; i1++)
			{

				C1.Win.C1Chart.Label aXLabel = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				// Offset 18 with no connector pushes the count label further from the point, so it
				// does not cover the sales label attached nearby.
				aXLabel.Offset = 18;
				aXLabel.Connected = false;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				// The count label still uses group 0's point i1 as its anchor, so it shares a
				// position with the sales label and differs only by its offset.
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// The raw value is printed with no thousands grouping. For example, 42 becomes
				// "42人".
				aXLabel.Text = (c1Chart1.ChartGroups[1].ChartData.SeriesList[0].Y[i1]).ToString() + "人";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}

			//売上高のラベル(問い合わせ)
			aX = c1Chart2.ChartGroups[0].ChartData.SeriesList[0].Y.Length;

			// This pass repeats the group 0 sales labelling for c1Chart2 with the same offset,
			// format and font rules.
			for (int i1 = 0; i1 < aX; i1++)
			{

				C1.Win.C1Chart.Label aXLabel = c1Chart2.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				aXLabel.Offset = 3;
				aXLabel.Connected = true;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				aXLabel.Text = string.Format("{0:#,0}", int.Parse((c1Chart2.ChartGroups[0].ChartData.SeriesList[0].Y[i1]).ToString())) + "円";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}


			int aXK;
			aXK = c1Chart2.ChartGroups[1].ChartData.SeriesList[0].Y.Length;

			//客数のラベル
			for (int i1 = 0; i1 < aX; i1++)
			{

				// Each count label on c1Chart2 is anchored to group 0's point i1 at offset 18, the
				// same as on c1Chart1.
				C1.Win.C1Chart.Label aXLabel = c1Chart2.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				aXLabel.Offset = 18;
				aXLabel.Connected = false;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// The text comes from group 1's Y value at i1, so group 1 needs a value at every
				// index the loop reaches.
				aXLabel.Text = (c1Chart2.ChartGroups[1].ChartData.SeriesList[0].Y[i1]).ToString() + "人";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}




			//売上高のラベル
			aX = c1Chart3.ChartGroups[0].ChartData.SeriesList[0].Y.Length;

			// The same sales labelling is applied to c1Chart3, counted from its group 0 series.
			for (int i1 = 0; i1 < aX; i1++)
			{

				C1.Win.C1Chart.Label aXLabel = c1Chart3.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				aXLabel.Offset = 3;
				aXLabel.Connected = true;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// The int.Parse rule matches c1Chart1: a fractional Y value makes this line throw.
				aXLabel.Text = string.Format("{0:#,0}", int.Parse((c1Chart3.ChartGroups[0].ChartData.SeriesList[0].Y[i1]).ToString())) + "円";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}


			int aXN;
			aXN = c1Chart3.ChartGroups[1].ChartData.SeriesList[0].Y.Length;

			//客数のラベル
			for (int i1 = 0; i1 < aX; i1++)
			{

				// Each count label on c1Chart3 is anchored to group 0's point i1 at offset 18,
				// matching the other two charts.
				C1.Win.C1Chart.Label aXLabel = c1Chart3.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				aXLabel.Offset = 18;
				aXLabel.Connected = false;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// The text comes from group 1 of c1Chart3 at index i1 and is shown without
				// grouping.
				aXLabel.Text = (c1Chart3.ChartGroups[1].ChartData.SeriesList[0].Y[i1]).ToString() + "人";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}


		}

		/// <summary>
		/// Passes null for both arguments. DispButton_Click reads neither, so the result is the
		/// same as clicking the display button.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			DispButton_Click(null, null);
		}

		/// <summary>
		/// Forwards to ClearButton_Click with null sender and event arguments.
		/// </summary>
		private void button8_Click_1(object sender, EventArgs e)
		{
			ClearButton_Click(null, null);
		}






		/// <summary>
		/// Replaces the labels with yen labels only, one for each entry of UriCus1, UriCus2 and
		/// UriCus3, shown on c1Chart1, c1Chart2 and c1Chart3 respectively. No person-count labels
		/// are added in this mode.
		/// </summary>
		private void btnCus_Click(object sender, EventArgs e)//顧客
		{

			if (c1Chart1.ChartLabels.LabelsCollection.Count > 0)
			{
				c1Chart1.ChartLabels.LabelsCollection.Clear();
				c1Chart2.ChartLabels.LabelsCollection.Clear();
				c1Chart3.ChartLabels.LabelsCollection.Clear();





			}

			//ラベル付け

			//売上高のラベル

			for (int i1 = 0; i1 < UriCus1.Count; i1++)
			{

				// The label count comes from UriCus1.Count, not from the chart. Entry i1 is pinned
				// to chart point i1, so the list order must match the plotted point order.
				C1.Win.C1Chart.Label aXLabel = c1Chart1.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				aXLabel.Offset = 3;
				aXLabel.Connected = true;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// Each entry's string form must parse as an int. For example, 250000 gives
				// "250,000円". The trailing ToString is applied to a string that is already
				// formatted.
				aXLabel.Text = string.Format("{0:#,0}", int.Parse(UriCus1[i1].ToString())).ToString() + "円";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;


				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					// Uses the same width and CheckCount rules for font size as DispButton_Click,
					// so labels in both modes match in size.
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}


			// Same as the UriCus1 pass, with UriCus2's entries shown on c1Chart2.
			for (int i1 = 0; i1 < UriCus2.Count; i1++)
			{

				C1.Win.C1Chart.Label aXLabel = c1Chart2.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				aXLabel.Offset = 3;
				aXLabel.Connected = true;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// Uses the same int.Parse requirement as UriCus1, here for UriCus2's entries.
				aXLabel.Text = string.Format("{0:#,0}", int.Parse(UriCus2[i1].ToString())).ToString() + "円";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}

			// Same again, with UriCus3's entries shown on c1Chart3.
			for (int i1 = 0; i1 < UriCus3.Count; i1++)
			{

				C1.Win.C1Chart.Label aXLabel = c1Chart3.ChartLabels.LabelsCollection.AddNewLabel();

				aXLabel.Visible = true;
				aXLabel.Compass = LabelCompassEnum.Auto;
				aXLabel.Offset = 3;
				aXLabel.Connected = true;
				aXLabel.AttachMethod = AttachMethodEnum.DataIndex;
				aXLabel.AttachMethodData.GroupIndex = 0;
				aXLabel.AttachMethodData.SeriesIndex = 0;
				aXLabel.AttachMethodData.PointIndex = i1;

				// UriCus3 values are formatted with grouping and a 円 suffix, as in the other two
				// passes.
				aXLabel.Text = string.Format("{0:#,0}", int.Parse(UriCus3[i1].ToString())).ToString() + "円";

				aXLabel.Style.Border.BorderStyle = BorderStyleEnum.Solid;
				aXLabel.Style.BackColor = Color.LightYellow;

				//大きさを決める
				if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
				{
					if (CheckCount < 4)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
					else if (CheckCount < 5)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 6);
					}
					else if (CheckCount < 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 4);
					}
				}

				else if (Screen.PrimaryScreen.WorkingArea.Width <= 1280)
				{
					if (CheckCount == 6)
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 5);
					}
					else
					{
						aXLabel.Style.Font = new Font("Meiryo UI", 7);
					}
				}

				else
				{
					aXLabel.Style.Font = new Font("Meiryo UI", 8);
				}

			}

		}

		private void button9_Click(object sender, EventArgs e)
		{
			// Forwards with null arguments. btnCus_Click does not read them.
			btnCus_Click(null, null);
		}

		/// <summary>
		/// Releases the control's components and then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose with a non-null container, not
			// when called from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base dispose runs in every case, including when disposing is false.
			base.Dispose(disposing);
		}




	}
}
