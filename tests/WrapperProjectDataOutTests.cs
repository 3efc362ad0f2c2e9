/*
 * Writes binary blocks by hand in the layout WrapperProjectPositionOut reads, then checks that
 * WrapperProjectDataOut.FromBinary restores every field of each record. It also checks that a
 * count larger than the records present still succeeds, that null input is refused, and that a
 * truncated record or a negative data length is refused. The last test checks that Add keeps only
 * the first position for each combination of project, position and window.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class WrapperProjectDataOutTests
{
	/// <summary>
	/// Each data byte is the position id cast to a byte, so the expected bytes can be rebuilt with
	/// Enumerable.Repeat.
	/// </summary>
	private static void WriteRecord(BinaryWriter writer, bool bWindow, int iProjectId, int iPositionId, int iDataLength)
	{
		writer.Write(bWindow);
		writer.Write(iProjectId);
		writer.Write(50 + iPositionId);
		writer.Write(60 + iPositionId);
		writer.Write(iPositionId);
		writer.Write(20260101 + iPositionId);
		writer.Write("model" + iPositionId);
		writer.Write("project" + iProjectId);
		writer.Write("nr" + iPositionId);
		writer.Write("descr" + iPositionId);
		// The task is always Copy, so every read record should map to EManagedTask.Copy.
		writer.Write((int)ETask.Copy);
		writer.Write(iDataLength);
		for (int i = 0; i < iDataLength; i++)
		{
			writer.Write((byte)iPositionId);
		}
	}

	/// <summary>
	/// The count is passed separately from the number of records so the header can claim more
	/// records than actually follow. Only the first record has window set to true, and data lengths
	/// start at 2 and grow by one per record.
	/// </summary>
	private static byte[] MakeBlock(int iCount, int iRecords)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		writer.Write(iCount);
		for (int i = 0; i < iRecords; i++)
		{
			WriteRecord(writer, i == 0, 1, 10 + i, 2 + i);
		}
		return stream.ToArray();
	}

	/// <summary>
	/// This builds a single record without a leading count, which is the input
	/// WrapperProjectPositionOut.FromBinary takes.
	/// </summary>
	private static byte[] MakeRecord(int iDataLength)
	{
		MemoryStream stream = new MemoryStream();
		WriteRecord(new BinaryWriter(stream), true, 1, 10, iDataLength);
		return stream.ToArray();
	}

	private static WrapperProjectPositionOut MakePosition(int iPositionId, bool bWindow, String sModel)
	{
		return new WrapperProjectPositionOut(bWindow, 1, 0, 0, iPositionId, 0, sModel, "project", "nr", "descr", ETask.New, new byte[0]);
	}

	[Fact]
	public void FromBinaryReadsEachRecordInReadOrder()
	{
		WrapperProjectDataOut dataOut = new WrapperProjectDataOut();

		Assert.True(dataOut.FromBinary(MakeBlock(2, 2)));

		Assert.Equal(2, dataOut.GetCount());
		for (int i = 0; i < 2; i++)
		{
			WrapperProjectPositionOut position = dataOut.GetItem(i);
			int iPositionId = 10 + i;
			Assert.Equal(i == 0, position.getWindow());
			Assert.Equal(1, position.getProjectId());
			Assert.Equal(50 + iPositionId, position.getBelegId());
			Assert.Equal(60 + iPositionId, position.getTitleId());
			Assert.Equal(iPositionId, position.getPositionId());
			Assert.Equal(20260101 + iPositionId, position.getPositionModDate());
			Assert.Equal("model" + iPositionId, position.getModel());
			Assert.Equal("project1", position.getProjectName());
			Assert.Equal("nr" + iPositionId, position.getPositionNr());
			Assert.Equal("descr" + iPositionId, position.getPositionShortDescr());
			Assert.Equal(EManagedTask.Copy, WrapperConverter.ConvertTask(position.getTask()));
			// Assert.Equal compares the two sequences element by element, for example two bytes of
			// 10 for the first record.
			Assert.Equal(Enumerable.Repeat((byte)iPositionId, 2 + i), position.getData());
		}
	}

	[Fact]
	public void FromBinaryKeepsTheRecordsPresentAndRefusesNull()
	{
		WrapperProjectDataOut dataOut = new WrapperProjectDataOut();

		// The header says 3 but only 2 records follow, and the test expects success with those 2
		// records kept.
		Assert.True(dataOut.FromBinary(MakeBlock(3, 2)));
		Assert.Equal(2, dataOut.GetCount());
		Assert.False(new WrapperProjectDataOut().FromBinary(null));
	}

	[Fact]
	public void PositionFromBinaryNeedsAWholeRecordAndANonNegativeLength()
	{
		Assert.True(new WrapperProjectPositionOut().FromBinary(MakeRecord(2)));
		// Keeping only the first 10 bytes leaves the bool and two ints plus one byte, which cuts
		// the record inside its third int.
		Assert.False(new WrapperProjectPositionOut().FromBinary(MakeRecord(2)[..10]));
		Assert.False(new WrapperProjectPositionOut().FromBinary(MakeRecord(-1)));
	}

	[Fact]
	public void AddKeepsTheFirstPositionOfEachKey()
	{
		WrapperProjectDataOut dataOut = new WrapperProjectDataOut();

		// The second position has the same project, position and window as the first, so it is
		// dropped and the model stays "first".
		dataOut.Add(MakePosition(10, true, "first"));
		dataOut.Add(MakePosition(10, true, "second"));
		// This position differs only in window, so it counts as a new key and is kept.
		dataOut.Add(MakePosition(10, false, "other window"));

		Assert.Equal(2, dataOut.GetCount());
		Assert.Equal("first", dataOut.GetItem(0).getModel());
		Assert.Equal("other window", dataOut.GetItem(1).getModel());
		// Find takes project id, position id and window, and finds either window for position 10.
		Assert.True(dataOut.Find(1, 10, true));
		Assert.True(dataOut.Find(1, 10, false));
		Assert.False(dataOut.Find(1, 11, true));
	}
}
