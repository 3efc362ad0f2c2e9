/*
 * Builds input positions whose fields are all derived from a project id and a position id, so each
 * field can be predicted. It checks the exact binary layout ToBinary produces and that a null
 * string or a null writer makes the write fail. It also checks that CalcUsedPositionCount needs
 * both ids to match, and that ToFile writes exactly the ToString text.
 */
using System;
using System.IO;
using Xunit;

public class WrapperProjectDataInTests
{
	/// <summary>
	/// For example, project 1 and position 10 give beleg 60, title 70, mod date 20260111 and true
	/// for the eighth argument, because 10 is even.
	/// </summary>
	private static WrapperProjectPositionIn MakePosition(int iProjectId, int iPositionId, String sAppName = "App")
	{
		return new WrapperProjectPositionIn(sAppName, "model" + iPositionId, "uuid" + iPositionId, "guid" + iPositionId, 1031, 7u, true, iPositionId % 2 == 0,
			iProjectId, 50 + iPositionId, 60 + iPositionId, iPositionId, 20260101 + iPositionId, "positionModel" + iPositionId, "project" + iProjectId, "nr" + iPositionId, "descr" + iPositionId);
	}

	[Fact]
	public void ToBinaryWritesTheCountAndEachRecordInWriteOrder()
	{
		WrapperProjectDataIn dataIn = new WrapperProjectDataIn();
		dataIn.Add(MakePosition(1, 10));
		dataIn.Add(MakePosition(2, 11));

		// The reads follow the write order exactly: an Int32 count, then per record four strings,
		// an int, a uint, two bools, five ints and four strings.
		using (BinaryReader reader = new BinaryReader(new MemoryStream(dataIn.ToBinary())))
		{
			Assert.Equal(2, reader.ReadInt32());
			for (int iProjectId = 1; iProjectId <= 2; iProjectId++)
			{
				// Projects 1 and 2 were added with positions 10 and 11, so the position id is the
				// project id plus 9.
				int iPositionId = 9 + iProjectId;
				Assert.Equal("App", reader.ReadString());
				Assert.Equal("model" + iPositionId, reader.ReadString());
				Assert.Equal("uuid" + iPositionId, reader.ReadString());
				Assert.Equal("guid" + iPositionId, reader.ReadString());
				Assert.Equal(1031, reader.ReadInt32());
				Assert.Equal(7u, reader.ReadUInt32());
				Assert.True(reader.ReadBoolean());
				Assert.Equal(iPositionId % 2 == 0, reader.ReadBoolean());
				Assert.Equal(iProjectId, reader.ReadInt32());
				Assert.Equal(50 + iPositionId, reader.ReadInt32());
				Assert.Equal(60 + iPositionId, reader.ReadInt32());
				Assert.Equal(iPositionId, reader.ReadInt32());
				Assert.Equal(20260101 + iPositionId, reader.ReadInt32());
				Assert.Equal("positionModel" + iPositionId, reader.ReadString());
				Assert.Equal("project" + iProjectId, reader.ReadString());
				Assert.Equal("nr" + iPositionId, reader.ReadString());
				Assert.Equal("descr" + iPositionId, reader.ReadString());
			}
			// Ending exactly at the stream length shows there are no extra bytes after the last
			// record.
			Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
		}

		// A single position with a null app name makes the whole ToBinary return null instead of a
		// partial block.
		dataIn.Add(MakePosition(3, 12, null));
		Assert.Null(dataIn.ToBinary());
	}

	[Fact]
	public void WriteFailsOnANullStringOrANullWriter()
	{
		using (BinaryWriter writer = new BinaryWriter(new MemoryStream()))
		{
			Assert.False(MakePosition(1, 10, null).Write(writer));
		}
		// A null writer returns false instead of throwing.
		Assert.False(MakePosition(1, 10).Write(null));
	}

	/// <summary>
	/// (1,10) matches the two identical positions and gives 2. (1,12) and (3,10) match nothing. The
	/// positions (1,11) and (2,10) share only one id with (1,10) and are not counted.
	/// </summary>
	[Theory]
	[InlineData(1, 10, 2)]
	[InlineData(1, 12, 0)]
	[InlineData(3, 10, 0)]
	public void CalcUsedPositionCountNeedsBothIds(int iProjectId, int iPositionId, int iExpected)
	{
		WrapperProjectDataIn dataIn = new WrapperProjectDataIn();
		dataIn.Add(MakePosition(1, 10));
		dataIn.Add(MakePosition(1, 10));
		dataIn.Add(MakePosition(1, 11));
		dataIn.Add(MakePosition(2, 10));

		Assert.Equal(iExpected, dataIn.CalcUsedPositionCount(iProjectId, iPositionId));
	}

	[Fact]
	public void ToFileWritesTheLabelledFieldsOfEachPosition()
	{
		WrapperProjectDataIn dataIn = new WrapperProjectDataIn();
		dataIn.Add(MakePosition(1, 10));
		dataIn.Add(MakePosition(2, 11));
		// GetTempFileName creates the file, and the later equality check shows ToFile leaves only
		// its own text in it.
		String sFileName = Path.GetTempFileName();

		dataIn.ToFile(sFileName);

		String sText = File.ReadAllText(sFileName);
		// The file is deleted before the asserts, so a failing assert does not leave it behind.
		File.Delete(sFileName);
		Assert.Equal(dataIn.ToString(), sText);
		// The labels are padded so that every value starts in the same column.
		Assert.Contains("m_sAppName:                   App" + Environment.NewLine, sText);
		Assert.Contains("m_iProjectId:                 1" + Environment.NewLine, sText);
		Assert.Contains("m_iProjectPositionId:         10" + Environment.NewLine, sText);
		Assert.Contains("m_iProjectId:                 2" + Environment.NewLine, sText);
		Assert.Contains("m_sProjectPositionShortDescr: descr11" + Environment.NewLine, sText);
		// The beleg field is part of the binary record but does not appear in the text output.
		Assert.DoesNotContain("Beleg", sText);
	}
}
