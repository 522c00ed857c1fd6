/*
 * Tests the units item, integer box, clock and alarm panels by hosting each one on a plain Form.
 * Enter mimics the user leaving a box, so the controls' validation decides what stays in the value
 * and the text.
 */
using System.Linq;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using Xunit;

namespace GARVOVAN.Tests
{
	public class ControlsTests
	{
		/// <summary>
		/// Puts text in the box and lets the form validate it, as leaving the box does.
		/// </summary>
		static void Enter(Form form, TextBox box, string text)
		{
			box.Text = text;
			// ValidationConstraints.None validates every child control, whatever its focus or
			// visibility state.
			form.ValidateChildren(ValidationConstraints.None);
		}

		[Fact]
		public void UnitsItemShowsDisplayUnitsAndKeepsStoredUnitsWithinItsRange()
		{
			UnitsInformation units = new UnitsInformation();
			// With a factor of 25.4, a stored value of 2 is shown as 50.80 mm.
			units.Factors[(int)Units.Depth] = 25.4f;
			units.Titles[(int)Units.Depth] = "mm";
			UnitsItem item = new UnitsItem();
			item.UnitsInformation = units;
			item.UnitsType = Units.Depth;
			item.Maximum = 5f;
			item.Value = 2f;
			using (Form form = new Form())
			{
				form.Controls.Add(item);
				TextBox box = item.Controls.OfType<TextBox>().Single();
				Assert.Equal(50.8f.ToString("F2"), box.Text);
				Assert.Equal("mm", item.Controls.OfType<Label>().Single().Text);

				// 76.2 / 25.4 gives a stored value of 3, which is within the maximum of 5.
				Enter(form, box, 76.2f.ToString());
				Assert.Equal(3f, item.Value, 4);

				// 254 / 25.4 gives 10, which is above the maximum of 5. The entry is refused, the
				// value stays 3 and the text reverts to 76.20.
				Enter(form, box, 254f.ToString());
				Assert.Equal(3f, item.Value, 4);
				Assert.Equal(76.2f.ToString("F2"), box.Text);
			}
		}

		[Fact]
		public void TextBoxInt32RefusesTextThatIsNoNumber()
		{
			TextBoxInt32 box = new TextBoxInt32();
			box.ErrorProvider = new ErrorProvider();
			box.Description = "Retries";
			box.Value = 5;
			using (Form form = new Form())
			{
				form.Controls.Add(box);
				// "five" cannot be parsed, so the value and text stay at 5 and the error provider
				// carries a message.
				Enter(form, box, "five");
				Assert.Equal(5, box.Value);
				Assert.Equal("5", box.Text);
				Assert.NotEqual(string.Empty, box.ErrorProvider.GetError(box));
			}
		}

		[Fact]
		public void ClockParametersListEachMonthAndHourOnce()
		{
			using (Form form = new Form())
			{
				ClockParameters clock = new ClockParameters();
				form.Controls.Add(clock);
				form.Show();
				Assert.Equal(12, ((ComboBox)clock.Controls.Find("comboBoxDSTMonth", true).Single()).Items.Count);
				Assert.Equal(24, ((ComboBox)clock.Controls.Find("comboBoxDSTHour", true).Single()).Items.Count);
			}
		}

		[Fact]
		public void AlarmPanelShowsDiagnosticsAgainWhenLeavingRadio()
		{
			using (Form form = new Form())
			{
				AlarmParameters2 alarm = new AlarmParameters2();
				form.Controls.Add(alarm);
				form.Show();
				// Switching to RADIO and then to another type must make the diagnostics checkbox
				// visible again.
				alarm.ConnectionType = ConnectionType.RADIO;
				alarm.ConnectionType = ConnectionType.HTTP;
				Assert.True(alarm.Controls.Find("checkBoxDiagnostics", true).Single().Visible);
			}
		}
	}
}
