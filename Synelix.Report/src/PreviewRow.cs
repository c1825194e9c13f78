/*
 * Holds one preview row's height and owning page. Its position is not stored; reading Index
 * searches the page's Rows each time.
 */
namespace Synelix.Report
{
	using System;

	internal class PreviewRow : PreviewElement
	{
		private int FHeight;
		private PreviewPage FPage;
		
		internal PreviewRow(PreviewPage Page, int height)
		{
			FPage = Page;
			FHeight = height;
		}
		
		internal PreviewPage Page
		{
			get { return FPage; }
		}
		
		internal int Height
		{
			get { return FHeight; }
		}
		
		internal int Index
		{
			get { return FPage.Rows.IndexOf(this); }
		}
		
	}
}
