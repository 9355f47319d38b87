using System;
using System.Windows.Forms;
using CyroTix.Win.Control;
using Xunit;

namespace GarvaRo.Tests
{
    public class MonthCalendarMTests
    {
        private class ClickableCalendar : MonthCalendarM
        {
            public void ClickAt(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        [Fact]
        public void ArrowsMoveMonthsAndClickDateGivesTheClickedDay()
        {
            using (ClickableCalendar calendar = new ClickableCalendar { Size = new System.Drawing.Size(219, 201) })
            {
                calendar.SelectedDate = new DateTime(2020, 6, 10);
                DateTime? clicked = null;
                calendar.ClickDate += (s, e) => clicked = e.Date;

                // The right arrow shows July 2020, whose grid starts on Sunday 28 June; the last cell is 8 August.
                calendar.ClickAt(calendar.Width - 5, 5);
                calendar.ClickAt(calendar.Width - 5, calendar.Height - 5);
                Assert.Equal(new DateTime(2020, 8, 8), clicked);
                Assert.Equal(new DateTime(2020, 8, 8), calendar.SelectedDate);

                // Two left arrows show June 2020 (grid from 31 May): the last cell is 11 July.
                calendar.ClickAt(5, 5);
                calendar.ClickAt(5, 5);
                calendar.ClickAt(calendar.Width - 5, calendar.Height - 5);
                Assert.Equal(new DateTime(2020, 7, 11), clicked);
            }
        }
    }
}
