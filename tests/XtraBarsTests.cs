/*
 * Pins down facts about public DevExpress bar, ribbon and navigation types: enum numbering and
 * zero members, a flag combination, delegate signatures, and that one navigation type is not
 * public.
 */
using System;
using System.Linq;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using Xunit;

namespace Tests
{
	public class XtraBarsTests
	{
		[Fact]
		public void PublicTypesKeepTheNumbersTheirCommentsPromise()
		{
			// GetValues returns the values sorted, so matching 0 to 94 proves 95 members numbered
			// without gaps.
			Assert.Equal(Enumerable.Range(0, 95), Enum.GetValues(typeof(BarString)).Cast<int>());
			Assert.Equal(BackstageViewShowRibbonItems.FormButtons | BackstageViewShowRibbonItems.Title | BackstageViewShowRibbonItems.PageHeaderItems, BackstageViewShowRibbonItems.All);
			// HasFlag is true for a zero flag, so this also shows that Default is non-zero and not
			// contained in All.
			Assert.False(BackstageViewShowRibbonItems.All.HasFlag(BackstageViewShowRibbonItems.Default));
			// default(T) is the member numbered 0, so these checks name each enum's zero member.
			Assert.Equal(AnimationType.None, default(AnimationType));
			Assert.Equal(ScrollBarMode.Touch, default(ScrollBarMode));
			Assert.Equal(4, (int)ScrollBarMode.AutoCollapse);
			Assert.Equal(TileNavPaneMainButtonBehavior.ShowCategories, default(TileNavPaneMainButtonBehavior));
			Assert.Equal("ea", typeof(TransitionCreatedEventHandler).GetMethod("Invoke").GetParameters()[1].Name);
			Assert.Equal(typeof(NavElementEventArgs), typeof(NavElementClickEventHandler).GetMethod("Invoke").GetParameters()[1].ParameterType);
			Assert.False(typeof(AnimationType).Assembly.GetType("DevExpress.XtraBars.Navigation.DropDownShowMode").IsPublic);
		}
	}
}
