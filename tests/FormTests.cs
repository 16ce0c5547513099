/*
 * xUnit tests that build each dialog directly and inspect its controls. They check the about text
 * against the resource it is loaded from, along with its bold ranges, and the layer grid's
 * numbering, formatting and edit round trip. They also check the progress form's labels, bars,
 * title and height for both solution kinds. Controls are reached by type through a recursive
 * search or by name on the form's own collection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Phaethon.Tests
{
	public class FormTests
	{
		private static T find<T>(Control parent) where T : Control
		{
			// Looks among direct children first, then descends into each child in order and takes
			// the first match found below it.
			return parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(find<T>).First(c => c != null);
		}

		[Fact]
		public void aboutShowsResourceTextWithBoldWords()
		{
			using (f_about form = new f_about())
			{
				RichTextBox box = find<RichTextBox>(form);
				string text = new ComponentResourceManager(typeof(f_about)).GetString("richTextBox1.Text");
				Assert.Equal(text, box.Text);
				// The caret is left at the end of the text with nothing selected once the form has
				// applied its bolding.
				Assert.Equal(text.Length, box.SelectionStart);
				Assert.Equal(0, box.SelectionLength);
				Assert.Equal("Phaethon", text.Substring(15, 8));
				Assert.Equal("Important", text.Substring(339, 9));
				box.Select(15, 8);
				Assert.True(box.SelectionFont.Bold);
				box.Select(339, 9);
				Assert.True(box.SelectionFont.Bold);
				box.Select(0, 15);
				Assert.False(box.SelectionFont.Bold);
				Assert.Equal(16, form.Icon.Width);
				Assert.Equal(16, form.Icon.Height);
			}
		}

		private static void type(DataGridView grid, int row, string text)
		{
			// Column 1 holds the area; column 0 holds the layer number.
			grid.CurrentCell = grid.Rows[row].Cells[1];
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
		}

		[Fact]
		public void layersListAreasAndReturnEdits()
		{
			using (F_LongReinf form = new F_LongReinf(new double[] { 200.0, 0.1234, 314.16 }))
			{
				form.Show();
				DataGridView grid = find<DataGridView>(form);
				Assert.Equal(new object[] { 1, 2, 3 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
				// The area 0.1234 is displayed with three decimals and no leading zero.
				Assert.Equal(".123", grid.Rows[1].Cells[1].FormattedValue);
				type(grid, 1, "452.4");
				Assert.Equal(new double[] { 200.0, 452.4, 314.16 }, form.getAreas());
			}
		}

		[Fact]
		public void layersRefuseText()
		{
			using (F_LongReinf form = new F_LongReinf(new double[] { 200.0, 0.1234 }))
			{
				form.Show();
				type(find<DataGridView>(form), 0, "abc");
				// Text that is not a number leaves the stored area unchanged.
				Assert.Equal(new double[] { 200.0, 0.1234 }, form.getAreas());
			}
		}

		[Fact]
		public void pushoverProgressFollowsStepsAndSections()
		{
			using (F_SolvProgress form = new F_SolvProgress(true, 4, 3))
			{
				form.Show();
				Label step = (Label)form.Controls["lblStep"];
				Label section = (Label)form.Controls["lblSection"];
				ProgressBar stepBar = (ProgressBar)form.Controls["prbStep"];
				ProgressBar sectionBar = (ProgressBar)form.Controls["prbSection"];
				Assert.Equal("Phaethon Pushover Solution Progress", form.Text);
				Assert.Equal(173, form.Height);
				Assert.Equal("Step 0/4", step.Text);
				Assert.Equal("Section 0/3", section.Text);
				// Sections are updated before the step, the same order the driver's loop uses.
				form.updSec(2);
				form.updStep(1);
				Assert.Equal("Section 2/3", section.Text);
				Assert.Equal(2, sectionBar.Value);
				Assert.Equal("Step 1/4", step.Text);
				Assert.Equal(1, stepBar.Value);
				form.updStep(4);
				Assert.Equal("Step 4/4", step.Text);
				Assert.Equal(4, stepBar.Value);
				Assert.Equal(4, stepBar.Maximum);
				// Step 5 exceeds the bar's Maximum of 4, and the ProgressBar.Value setter rejects
				// values outside Minimum..Maximum.
				Assert.Throws<ArgumentOutOfRangeException>(() => form.updStep(5));
			}
		}

		[Fact]
		public void momentProgressHidesSections()
		{
			using (F_SolvProgress form = new F_SolvProgress(false, 4, 3))
			{
				form.Show();
				Assert.Equal("Phaethon Moment-Curvature Solution Progress", form.Text);
				Assert.False(form.Controls["lblSection"].Visible);
				Assert.False(form.Controls["prbSection"].Visible);
				// Hiding the section row makes the form 61 pixels shorter than the pushover form's
				// 173.
				Assert.Equal(112, form.Height);
			}
		}
	}
}
