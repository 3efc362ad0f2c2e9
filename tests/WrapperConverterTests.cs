using System;
using Xunit;

public class WrapperConverterTests
{
	[Theory]
	[InlineData("New", "New")]
	[InlineData("Edit", "Edit")]
	[InlineData("Copy", "Copy")]
	[InlineData("Delete", "Delete")]
	[InlineData("None", "None")]
	[InlineData("99", "None")]
	public void ConvertTaskKeepsTheNameAndFallsBackToNone(String sTask, String sExpected)
	{
		Assert.Equal(sExpected, WrapperConverter.ConvertTask(Enum.Parse<ETask>(sTask)).ToString());
	}
}
