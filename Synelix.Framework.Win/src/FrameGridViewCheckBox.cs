/*
 * A three-state check box that, when set to checked or unchecked, calls CheckedAll or UnCheckedAll
 * on its parent FrameGridView; the indeterminate state and a parent that is not a grid call
 * nothing.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Framework.Win
{
	internal class FrameGridViewCheckBox : CheckBox
	{
		private bool FLocked;

		public FrameGridViewCheckBox()
		{
			Text = "";
			Width = 13;
			Height = 13;
			ThreeState = true;
            Padding = new Padding(0, 0, 0, 0);
			Checked = false;
			CheckState = CheckState.Unchecked;
		}

		protected override void OnCheckStateChanged(EventArgs e)
		{
			base.OnCheckStateChanged(e);
			if (!FLocked)
			{
				// Blocks re-entry: a state change made during those grid calls skips them instead
				// of recursing.
				FLocked = true;
				if (Grid != null)
				{
					switch (CheckState)
					{
						case CheckState.Checked:
							Grid.CheckedAll();
							break;
						case CheckState.Unchecked:
							Grid.UnCheckedAll();
							break;
					}
				}
				FLocked = false;
			}
		}


		protected FrameGridView Grid
		{
			get
			{
				if (Parent is FrameGridView)
				{
					return Parent as FrameGridView;
				}
				else
				{
					return null;
				}
			}
		}
	}
}
