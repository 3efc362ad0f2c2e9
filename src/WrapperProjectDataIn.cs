/*
 * Collects input position records in insertion order, counts records per project and position
 * pair, and serializes them as a binary block or as text. ToBinary writes an Int32 record count,
 * then each record through WrapperProjectPositionIn.Write, so the reader of the block must expect
 * exactly this count-then-records layout.
 */
using System;
using System.Collections.Generic;
using System.IO;

internal class WrapperProjectDataIn
{
	private List<WrapperProjectPositionIn>	m_data;

	public WrapperProjectDataIn()
	{
		m_data = new List<WrapperProjectPositionIn>();
	}

	public void	Add(WrapperProjectPositionIn wrapperProjectPositionIn)
	{
		if (m_data != null)
		{
			m_data.Add(wrapperProjectPositionIn);
		}
	}

	/// <summary>
	/// Add does not reject duplicates, so each matching record counts; two records with project 3
	/// and position 7 give 2, and an empty list gives 0.
	/// </summary>
	public int		CalcUsedPositionCount(int iProjectId, int iPositionId)
	{
		int iCount = 0;
		foreach (WrapperProjectPositionIn position in m_data)
		{
			if (position.getProjectId() == iProjectId && position.getPositionId() == iPositionId)
			{
				iCount++;
			}
		}
		return iCount;
	}

	public byte[]	ToBinary()
	{
		try
		{
			using (MemoryStream stream = new MemoryStream())
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				if (m_data != null)
				{
					writer.Write(m_data.Count);
					for (int i = 0; i < m_data.Count; i++)
					{
						// A record that fails to write would leave the block cut short, so no block
						// is returned.
						if (!m_data[i].Write(writer))
						{
							return null;
						}
					}
				}
				else
				{
					// Writing a zero count keeps the block readable as an empty list.
					writer.Write(0);
				}
				return stream.ToArray();
			}
		}
		catch (Exception)
		{
		}
		// Null means the serialization itself threw or a record failed to write.
		return null;
	}

	public override String	ToString()
	{
		String sText = String.Empty;
		for (int i = 0; i < m_data.Count; i++)
		{
			sText += m_data[i].ToString();
			sText += Environment.NewLine;
		}
		return sText;
	}

	/// <summary>
	/// The file is created or overwritten, and unlike ToBinary, any I/O exception reaches the
	/// caller.
	/// </summary>
	public void	ToFile(String sFileName)
	{
		String sText = ToString();
		using (StreamWriter writer = new StreamWriter(sFileName))
		{
			writer.Write(sText);
			writer.Flush();
		}
	}
}
