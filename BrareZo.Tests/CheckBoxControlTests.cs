/*
 * Checks CheckBoxControl with a helper that fixes the box at Medium size, with a blue EmptyColor
 * and flat red check colours, so a red pixel means the mark is drawn. The tests press the box, set
 * Checked directly, and set ControlSize and Size to see how the box snaps.
 */
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class CheckBoxControlTests
	{
		static CheckBoxControl CheckBox(CheckBoxControl.Mode mode)
		{
			CheckBoxControl box = new CheckBoxControl();
			box.ViewMode = mode;
			box.ControlSize = CheckBoxControl.ControlSizeEnum.Medium;
			box.EmptyColor = Color.Blue;
			box.CheckStartColor = box.CheckEndColor = Color.Red;
			return box;
		}

		[Fact]
		public void PressTogglesCheckedAndFillsTheInnerSquare()
		{
			CheckBoxControl box = CheckBox(CheckBoxControl.Mode.Rect);
			// (7,7) is the middle of the 15x15 Medium box.
			Assert.False(Ui.IsRed(Ui.Draw(box).GetPixel(7, 7)));

			Ui.Press(box, 7, 7);
			Assert.True(box.Checked);
			Assert.True(Ui.IsRed(Ui.Draw(box).GetPixel(7, 7)));

			// A second press on the same point clears Checked again, so a press toggles the box
			// rather than only setting it.
			Ui.Press(box, 7, 7);
			Assert.False(box.Checked);
			Assert.False(Ui.IsRed(Ui.Draw(box).GetPixel(7, 7)));
		}

		[Fact]
		public void CheckModeDrawsATick()
		{
			CheckBoxControl box = CheckBox(CheckBoxControl.Mode.Check);
			// (3,7) is left of the centre, where the test expects the tick's stroke once the box
			// is checked.
			Assert.False(Ui.IsRed(Ui.Draw(box).GetPixel(3, 7)));
			box.Checked = true;
			Assert.True(Ui.IsRed(Ui.Draw(box).GetPixel(3, 7)));
		}

		[Fact]
		public void ControlSizeSnapsTheBox()
		{
			CheckBoxControl box = new CheckBoxControl();
			box.ControlSize = CheckBoxControl.ControlSizeEnum.Small;
			Assert.Equal(new Size(13, 13), box.Size);
			box.ControlSize = CheckBoxControl.ControlSizeEnum.Large;
			Assert.Equal(new Size(18, 18), box.Size);
			// A plain Size set is overridden by the chosen ControlSize, so Large stays 18x18.
			box.Size = new Size(40, 30);
			Assert.Equal(new Size(18, 18), box.Size);
			box.ControlSize = CheckBoxControl.ControlSizeEnum.Medium;
			Assert.Equal(new Size(15, 15), box.Size);
		}
	}
}
