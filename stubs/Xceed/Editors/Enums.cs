// Stands in for Xceed Editors for .NET (Xceed.Editors): its enumerations, margins, button types and
// licence key. Border and button looks are stored; the controls draw the plain Windows look.
using System;

namespace Xceed.Editors
{
	public enum EnhancedBorderStyle
	{
		None, Bump, Bump3D, DiagonalShadow, Etched, EtchedSingle, Fixed3D, FixedDouble, FixedSingle, FixedThick, FixedThin, Flat,
		FlatRaised, FlatSingle, FlatSunken, Inset, Inset3D, InsetBorderStrong, LoweredContoured, NoBevel, Office2003, RaisedBorder,
		Single, Single3D, SingleEtched, SingleOuter, SingleRaised, Solid, StyleControlBorder, Sunken, Sunken3D, SunkenMonochrome,
		SunkenOuter, Themed, ThemedBorder, ThemedDockPanelBorder, ThemedHighlighted, ThickInset, ThickRaised, Thin, ThinFrame,
		ThinSunken, ThreeD, ThreeDimensionalLoweredWithBorder
	}

	public enum ButtonImageType
	{
		None, ArrowLeft, ArrowLeftSmall, ArrowNext, ArrowPrevious, ArrowRight, ArrowRightSmall, Arrows7, Calendar, CalendarNextMonth,
		CalendarPreviousMonth, ComboBoxDropDown, ComboBoxDropDownArrow, ComboDownArrow, ComboDropDown, Default, Down, DownArrow,
		DownTriangle, DropDown, DropDownArrow, DropDownArrowFirstDown, DropDownArrowImageDown, DropDownButton, DropDownList, Icon,
		LeftArrow, NextImage, NormalState, PopupArrow, PreviousImage, ScrollDown, ScrollLeft, ScrollNextMonth, ScrollPreviousMonth,
		ScrollRight
	}

	public enum ButtonBackgroundImageType
	{
		None, BackgroundUI, Bitmap, Black, BsvcButtonLeft, CalendarNextButton, CalendarNextMonth, CalendarPreviousButton,
		CalendarPreviousMonth, Combo, ComboButtonBorder, Control, DefaultBackground, DropShadow, Flat, NextButton, NextMonth, Normal,
		Office2000, Office2000OrWindowsXP, Office2003ComboDropDown, Office2003LeftArrow, Office2003RightArrow, PreviousButton,
		PreviousMonth, Radial, SideImage, Standard, Steam, System, Theme, Themed, WinXP, WindowsThemed, WindowsXPThemeImage
	}

	public enum ColumnSortDirection
	{
		None, NotSorted, Ascending
	}

	public enum DropDownAnchor
	{
		TopLeft
	}

	/// <summary>Space kept free on each side of a control's content.</summary>
	public struct Margins
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public Margins( int left, int top, int right, int bottom )
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	/// <summary>Background and image look of a WinButton.</summary>
	public class ButtonType
	{
		private ButtonBackgroundImageType g_background;
		private ButtonImageType g_image;

		public ButtonType( ButtonBackgroundImageType backgroundImageType, ButtonImageType imageType )
		{
			g_background = backgroundImageType;
			g_image = imageType;
		}

		internal ButtonImageType ImageType
		{
			get { return g_image; }
		}
	}

	/// <summary>Holds the licence key the program sets; the stand-in checks nothing with it.</summary>
	public sealed class Licenser
	{
		private static string g_licenseKey;

		public static string LicenseKey
		{
			get { return g_licenseKey; }
			set { g_licenseKey = value; }
		}
	}
}
