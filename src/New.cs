/*
 * Lets the user pick a CD or DVD case and a cover template, then returns the choice through the
 * public fields template, blank and DataEnum. list1 chooses the case and decides which of two
 * template lists is in front. Activating a template, or pressing OK with one selected, maps the
 * item's text to a .tct file name and a Data or Audio kind. It then sets DialogResult to OK, which
 * closes the modal dialog.
 */
using System;
using System.Windows.Forms;

namespace Take_Covers
{
	public partial class New : Form
	{
		#region Main

		public New()
		{
			InitializeComponent();
			
			// list2 and list3 share one location and size, so whichever is in front is the one
			// seen. Preselecting item 0 in each list means OK with no clicks picks that list's
			// "Blank" entry.
			list1.Items[0].Selected = true;

			list2.BringToFront();
			list2.Items[0].Selected = true;

			list3.Items[0].Selected = true;
		}

		#endregion

		#region Buttons

		#region Cancel

		/// <summary>
		/// Closes without setting DialogResult here; the Cancel button's own DialogResult property
		/// is already Cancel.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region OK

		private void OK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it; with no template selected the dialog
			// ends as Cancel. As in list1_SelectedIndexChanged, any case but DVD means the CD list.
			if (!list1.Items[1].Selected)
			{
				if (list2.SelectedItems.Count == 0)
				{ DialogResult = DialogResult.Cancel; }
				else
				{ list2_ItemActivate(sender, e); }
			}
			else
			{
				if (list3.SelectedItems.Count == 0)
				{ DialogResult = DialogResult.Cancel; }
				else
				{ list3_ItemActivate(sender, e); }
			}
		}

		#endregion

		#region Help

		/// <summary>
		/// Opens the "New Project.htm" topic inside the compiled help file whose path is
		/// Share.help.
		/// </summary>
		private void Help_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic, Share.help + "::/New Project.htm");
		}

		#endregion

		#endregion

		#region Select

		/// <summary>
		/// Item 1 is the DVD case; any other state, including no selection, brings the CD list
		/// forward.
		/// </summary>
		private void list1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (list1.Items[1].Selected)
			{ list3.BringToFront(); }
			else
			{ list2.BringToFront(); }
		}

		#endregion

		#region Patterns

		#region CD
		private void list2_ItemActivate(object sender, EventArgs e)
		{
			// Cleared first so that a Blank choice from an earlier activation does not carry over.
			blank = false;

			// Matching is on the item text set in the designer, so renaming an item there breaks
			// its mapping; text that matches no branch leaves template and DataEnum as they were.
			// Both "Blank" items, in the Data and Audio groups, land here and get the Data kind.
			if (list2.SelectedItems[0].Text == "Blank")
			{
				template = "CDblank.tct";
				blank = true;
				DataEnum = Share.DataEnum.Data;
			}
			else if (list2.SelectedItems[0].Text == "Simple Gray")
			{
				template = "CDdataSimpleG.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list2.SelectedItems[0].Text == "Simple Colour")
			{
				template = "CDdataSimpleC.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list2.SelectedItems[0].Text == "Stylish")
			{
				template = "CDdataStylish.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list2.SelectedItems[0].Text == "Orange")
			{
				template = "CDdataOrange.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list2.SelectedItems[0].Text == "Winter")
			{
				template = "CDdataWinter.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list2.SelectedItems[0].Text == "Classic Gray")
			{
				template = "CDaudioClassicG.tct";
				DataEnum = Share.DataEnum.Audio;
			}
			else if (list2.SelectedItems[0].Text == "Classic Colour")
			{
				template = "CDaudioClassicC.tct";
				DataEnum = Share.DataEnum.Audio;
			}
			else if (list2.SelectedItems[0].Text == "Orange Music")
			{
				template = "CDaudioOrangeMusicC.tct";
				DataEnum = Share.DataEnum.Audio;
			}
			else if (list2.SelectedItems[0].Text == "Wings of Music")
			{
				template = "CDaudioWingC.tct";
				DataEnum = Share.DataEnum.Audio;
			}
			else if (list2.SelectedItems[0].Text == "High Music")
			{
				template = "CDaudioHighlandsC.tct";
				DataEnum = Share.DataEnum.Audio;
			}

			DialogResult = DialogResult.OK;
		}

		#endregion

		#region DVD
		private void list3_ItemActivate(object sender, EventArgs e)
		{
			// Cleared first for the same reason as in list2_ItemActivate.
			blank = false;

			// As with CD, the "Blank" item in the DVD Audio group also maps to DVDblank.tct with
			// the Data kind.
			if (list3.SelectedItems[0].Text == "Blank")
			{
				template = "DVDblank.tct";
				blank = true;
				DataEnum = Share.DataEnum.Data;
			}
			else if (list3.SelectedItems[0].Text == "Simple Gray")
			{
				template = "DVDdataSimpleG.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list3.SelectedItems[0].Text == "Breeze")
			{
				template = "DVDdataBreeze.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list3.SelectedItems[0].Text == "Simple Colour")
			{
				template = "DVDdataSimpleC.tct";
				DataEnum = Share.DataEnum.Data;
			}
			else if (list3.SelectedItems[0].Text == "Classic Gray")
			{
				template = "DVDaudioClassicG.tct";
				DataEnum = Share.DataEnum.Audio;
			}
			else if (list3.SelectedItems[0].Text == "Classic Colour")
			{
				template = "DVDaudioClassicC.tct";
				DataEnum = Share.DataEnum.Audio;
			}
			else if (list3.SelectedItems[0].Text == "Cold Music")
			{
				template = "DVDaudioColdC.tct";
				DataEnum = Share.DataEnum.Audio;
			}
			else if (list3.SelectedItems[0].Text == "Water Music")
			{
				template = "DVDaudioWaterC.tct";
				DataEnum = Share.DataEnum.Audio;
			}
		
			// Reached even when no branch matched, so the dialog still ends as OK.
			DialogResult = DialogResult.OK;
		}
		#endregion

		#endregion

	}
}
