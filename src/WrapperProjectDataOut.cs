/*
 * Holds output position records identified by project id, position id and window flag, filled by
 * Add or loaded by FromBinary from a count-prefixed block. Add skips a record whose identifying
 * triple is already present, but FromBinary appends without that check and without clearing
 * existing items, so loading can produce duplicates.
 */
using System;
using System.Collections.Generic;
using System.IO;

internal class WrapperProjectDataOut
{
	private List<WrapperProjectPositionOut>	m_data;

	public WrapperProjectDataOut()
	{
		m_data = new List<WrapperProjectPositionOut>();
	}

	public void	Add(WrapperProjectPositionOut wrapperProjectPositionOut)
	{
		if (!Find(wrapperProjectPositionOut.getProjectId(), wrapperProjectPositionOut.getPositionId(), wrapperProjectPositionOut.getWindow()))
		{
			m_data.Add(wrapperProjectPositionOut);
		}
	}

	public bool	Find(int iProjectId, int iPositionId, bool bWindow)
	{
		foreach (WrapperProjectPositionOut position in m_data)
		{
			if (position.getProjectId() == iProjectId && position.getPositionId() == iPositionId && position.getWindow() == bWindow)
			{
				return true;
			}
		}
		return false;
	}

	public int		GetCount()
	{
		return m_data.Count;
	}

	/// <summary>
	/// An index outside 0 to GetCount() - 1 throws ArgumentOutOfRangeException.
	/// </summary>
	public WrapperProjectPositionOut	GetItem(int	iIndex)
	{
		return m_data[iIndex];
	}

	/// <summary>
	/// Returns false only for null input or an exception; reading stops at the first record that
	/// Read rejects, yet the call still returns true.
	/// </summary>
	public bool	FromBinary(byte[]	data)
	{
		if (data != null)
		{
			try
			{
				using (MemoryStream stream = new MemoryStream(data))
				using (BinaryReader reader = new BinaryReader(stream))
				{
					// A negative count skips the loop, so the call returns true with nothing
					// added.
					int iCount = reader.ReadInt32();
					for (int i = 0; i < iCount; i++)
					{
						WrapperProjectPositionOut position = new WrapperProjectPositionOut();
						if (position.Read(reader))
						{
							m_data.Add(position);
						}
						else
						{
							break;
						}
					}
				}
				return true;
			}
			catch (Exception)
			{
			}
		}
		return false;
	}
}
