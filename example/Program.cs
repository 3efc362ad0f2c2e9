/*
 * Builds two input positions, prints their text form, binary size and a used-position count, and
 * writes them to the file named by the first argument, which must be given. It then writes a
 * binary block by hand in the layout WrapperProjectDataOut.FromBinary reads, parses it, and prints
 * each returned position with its task mapped to the host's code. Last, it shows one dialog-result
 * mapping and reads a null-terminated char buffer.
 */
using System;
using System.IO;

/// <summary>
/// Runs the wrapper's jobs the way a host would: positions in, positions back, codes mapped.
/// </summary>
internal class Program
{
	private static unsafe void Main(String[] args)
	{
		WrapperProjectDataIn dataIn = new WrapperProjectDataIn();
		// Both positions use project 100; they differ in position id (1 and 2) and in the eighth
		// argument.
		dataIn.Add(new WrapperProjectPositionIn("Planner", "model-a", "uuid-1", "guid-1", 1031, 7, true, true, 100, 5, 6, 1, 20261213, "position-model-a", "House", "1.1", "Front window"));
		dataIn.Add(new WrapperProjectPositionIn("Planner", "model-b", "uuid-2", "guid-2", 1031, 7, true, false, 100, 5, 6, 2, 20261213, "position-model-b", "House", "1.2", "Back door"));
		Console.Write(dataIn.ToString());
		Console.WriteLine("ToBinary length: " + dataIn.ToBinary().Length);
		// The tests show a position counts only when both ids match, so project 100 with position
		// 1 matches only the first position here and prints 1.
		Console.WriteLine("CalcUsedPositionCount(100, 1): " + dataIn.CalcUsedPositionCount(100, 1));
		// Indexing args[0] throws IndexOutOfRangeException when the program is run with no
		// argument.
		dataIn.ToFile(args[0]);
		Console.WriteLine("ToFile wrote " + args[0]);

		// The block the planning library hands back: a count, then each record in Read's order.
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		// The leading count is written by hand, so it has to be kept equal to the number of
		// WriteRecord calls below.
		writer.Write(2);
		WriteRecord(writer, true, 100, 1, (int)ETask.Edit, new byte[] { 1, 2, 3 });
		// An empty array writes a length of 0 and no bytes, so BitConverter.ToString prints an
		// empty data field for this item.
		WriteRecord(writer, false, 100, 3, (int)ETask.New, new byte[0]);
		WrapperProjectDataOut dataOut = new WrapperProjectDataOut();
		Console.WriteLine("FromBinary: " + dataOut.FromBinary(stream.ToArray()));
		Console.WriteLine("GetCount: " + dataOut.GetCount());
		for (int i = 0; i < dataOut.GetCount(); i++)
		{
			WrapperProjectPositionOut position = dataOut.GetItem(i);
			Console.WriteLine("Item " + i + ": window " + position.getWindow() + ", project " + position.getProjectId() + ", beleg " + position.getBelegId() + ", title " + position.getTitleId()
				+ ", position " + position.getPositionId() + ", mod date " + position.getPositionModDate() + ", model " + position.getModel() + ", project name " + position.getProjectName()
				+ ", nr " + position.getPositionNr() + ", descr " + position.getPositionShortDescr() + ", task " + WrapperConverter.ConvertTask(position.getTask())
				+ ", data " + BitConverter.ToString(position.getData()));
		}

		Console.WriteLine("ConvertResult(PositionSelection.New): " + WrapperConverter.ConvertResult(WrapperDialogResultPositionSelection.New));
		// Fixing the string pins it so its address can be passed, and the embedded null makes
		// StringCToManaged stop after "House".
		fixed (char* sBuffer = "House\0rest")
		{
			Console.WriteLine("StringCToManaged: " + WrapperConverter.StringCToManaged(sBuffer));
		}
	}

	/// <summary>
	/// The write order is the order the reader expects: a bool, five ints (project, beleg, title,
	/// position, mod date), four length-prefixed strings, the task as an int, then a data length
	/// followed by that many bytes.
	/// </summary>
	private static void WriteRecord(BinaryWriter writer, bool bWindow, int iProjectId, int iPositionId, int iTask, byte[] data)
	{
		writer.Write(bWindow);
		writer.Write(iProjectId);
		writer.Write(5);
		writer.Write(6);
		writer.Write(iPositionId);
		writer.Write(20261213);
		writer.Write("position-model");
		writer.Write("House");
		writer.Write("1." + iPositionId);
		writer.Write("Returned position");
		writer.Write(iTask);
		// The reader takes this length to know how many bytes follow, and the tests show it
		// refuses a negative length.
		writer.Write(data.Length);
		writer.Write(data);
	}
}
