/*
 * Date-picker dialog that opens on today's date, copies the chosen date as text into the main
 * form's modification-date label on Select Date, and closes without changing it on Cancel; the
 * designer's property setters attach these handlers.
 */
using System;
using Telerik.WinControls.UI;
using Cynotia.ReplaceMagic.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{

	public partial class frmCalendar : RadForm
	{

		private void RadButton6_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void FrmCalendar_Load(object sender, System.EventArgs e)
		{
			Text = "Select Date - " + ReplaceMagic.MMain.AppProductName + " (Version " + ProductVersion + ")";
			calSelectDate.SelectedDate = DateAndTime.Today;
		}

		private void RadButton5_Click(object sender, System.EventArgs e)
		{
			MyProject.Forms.frmMain.lblModificationDate.Text = Conversions.ToString(calSelectDate.SelectedDate);
			Close();
		}

		private void calSelectDate_SelectionChanged(System.Object sender, System.EventArgs e)
		{
			// A selected date of 1 January 1900 is replaced with today.
			if (DateTime.Compare(calSelectDate.SelectedDate, Conversions.ToDate("#1/1/1900#")) == 0)
			{
				calSelectDate.SelectedDate = DateAndTime.Today;
			}
		}
	}
}
