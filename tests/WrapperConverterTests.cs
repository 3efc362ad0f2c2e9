/*
 * xUnit theories check that each WrapperConverter mapping keeps the member name when it moves from
 * a library enum to its host enum, and that an undefined numeric value falls back to None. A final
 * fact checks that a null-terminated char buffer is cut at its first null character.
 */
using System;
using Xunit;

public class WrapperConverterTests
{
	/// <summary>
	/// Enum.Parse accepts a numeric string such as "99" and returns that undefined value without
	/// error, which is how the fallback row reaches ConvertTask.
	/// </summary>
	[Theory]
	[InlineData("New", "New")]
	[InlineData("Edit", "Edit")]
	[InlineData("Copy", "Copy")]
	[InlineData("Delete", "Delete")]
	[InlineData("None", "None")]
	[InlineData("99", "None")]
	public void ConvertTaskKeepsTheNameAndFallsBackToNone(String sTask, String sExpected)
	{
		// Names are compared through ToString because the two enums are different types, so
		// comparing by name shows the mapping goes by member and not only by the number.
		Assert.Equal(sExpected, WrapperConverter.ConvertTask(Enum.Parse<ETask>(sTask)).ToString());
	}

	[Theory]
	[InlineData("None", "None")]
	[InlineData("Ok", "Ok")]
	[InlineData("Cancel", "Cancel")]
	[InlineData("Error", "Error")]
	[InlineData("99", "None")]
	public void ConvertResultPositionModificationKeepsTheName(String sResult, String sExpected)
	{
		Assert.Equal(sExpected, WrapperConverter.ConvertResult(Enum.Parse<WrapperDialogResultPositionModification>(sResult)).ToString());
	}

	[Theory]
	[InlineData("None", "None")]
	[InlineData("Ok", "Ok")]
	[InlineData("Cancel", "Cancel")]
	[InlineData("Error", "Error")]
	[InlineData("99", "None")]
	public void ConvertResultDashboardKeepsTheName(String sResult, String sExpected)
	{
		Assert.Equal(sExpected, WrapperConverter.ConvertResult(Enum.Parse<WrapperDialogResultDashboard>(sResult)).ToString());
	}

	/// <summary>
	/// This enum has only three members (0 to 2), so 3 is its first undefined value.
	/// </summary>
	[Theory]
	[InlineData("None", "None")]
	[InlineData("Ok", "Ok")]
	[InlineData("Cancel", "Cancel")]
	[InlineData("3", "None")]
	public void ConvertResultProjectCreateKeepsTheName(String sResult, String sExpected)
	{
		Assert.Equal(sExpected, WrapperConverter.ConvertResult(Enum.Parse<WrapperDialogResultProjectCreate>(sResult)).ToString());
	}

	[Theory]
	[InlineData("None", "None")]
	[InlineData("Ok", "Ok")]
	[InlineData("Cancel", "Cancel")]
	[InlineData("New", "New")]
	[InlineData("Error", "Error")]
	[InlineData("99", "None")]
	public void ConvertResultPositionSelectionKeepsTheName(String sResult, String sExpected)
	{
		Assert.Equal(sExpected, WrapperConverter.ConvertResult(Enum.Parse<WrapperDialogResultPositionSelection>(sResult)).ToString());
	}

	[Fact]
	public unsafe void StringCToManagedStopsAtTheNullCharacter()
	{
		// The buffer has text after the null, and the test expects that text to be dropped.
		fixed (char* sBuffer = "abc\0def")
		{
			Assert.Equal("abc", WrapperConverter.StringCToManaged(sBuffer));
		}
	}
}
