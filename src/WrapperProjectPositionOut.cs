/*
 * Holds one output position, built either by the full constructor or by the parameterless
 * constructor followed by Read or FromBinary. Read defines the expected byte layout: one bool,
 * five Int32 values, four length-prefixed strings, an Int32 task, an Int32 byte count, and then
 * that many bytes. WrapperProjectDataOut uses Read to load each record of its count-prefixed
 * block.
 */
using System;
using System.IO;

internal class WrapperProjectPositionOut
{
	private bool						m_bWindow;
	private int							m_iProjectId;
	private int							m_iBelegId;
	private int							m_iTitleId;
	private int							m_iPositionId;
	private int							m_iPositionModDate;
	private String						m_sModel;
	private String						m_sProjectName;
	private String						m_sPositionNr;
	private String						m_sPositionShortDescr;
	private ETask						m_eTask;
	private byte[]						m_data;

	public WrapperProjectPositionOut(bool bWindow,
							  int iProjectId,
							  int iBelegId,
							  int iTitleId,
							  int iPositionId,
							  int iPositionModDate,
							  String sModel,
							  String sProjectName,
							  String sPositionNr,
							  String sPositionShortDescr,
							  ETask	eTask,
							  byte[]	data)
	{
		m_bWindow = bWindow;
		m_iProjectId = iProjectId;
		m_iBelegId = iBelegId;
		m_iTitleId = iTitleId;
		m_iPositionId = iPositionId;
		m_iPositionModDate = iPositionModDate;
		m_sModel = sModel;
		m_sProjectName = sProjectName;
		m_sPositionNr = sPositionNr;
		m_sPositionShortDescr = sPositionShortDescr;
		m_eTask = eTask;
		m_data = data;
	}

	/// <summary>
	/// Window true, ids of -1, empty strings, task None and no data are the defaults that Read
	/// overwrites; the two ids without defaults here and the modification date stay 0.
	/// </summary>
	public WrapperProjectPositionOut()
	{
		m_bWindow = true;
		m_iProjectId = -1;
		m_iPositionId = -1;
		m_sModel = String.Empty;
		m_sProjectName = String.Empty;
		m_sPositionNr = String.Empty;
		m_sPositionShortDescr = String.Empty;
		m_eTask = ETask.None;
		m_data = null;
	}

	public bool	getWindow() { return m_bWindow; }
	public int		getProjectId() { return m_iProjectId; }
	public int		getBelegId() { return m_iBelegId; }
	public int		getTitleId() { return m_iTitleId; }
	public int		getPositionId() { return m_iPositionId; }
	public int		getPositionModDate() { return m_iPositionModDate; }
	public String	getModel() { return m_sModel; }
	public String	getProjectName() { return m_sProjectName; }
	public String	getPositionNr() { return m_sPositionNr; }
	public String	getPositionShortDescr() { return m_sPositionShortDescr; }
	public ETask	getTask() { return m_eTask; }
	public byte[]	getData() { return m_data; }

	/// <summary>
	/// Fields are assigned as they are read, so a failure partway leaves the object partly
	/// overwritten even though false is returned. A null reader throws inside the try block and
	/// also yields false.
	/// </summary>
	public bool	Read(BinaryReader	reader)
	{
		try
		{
			m_bWindow = reader.ReadBoolean();
			m_iProjectId = reader.ReadInt32();
			m_iBelegId = reader.ReadInt32();
			m_iTitleId = reader.ReadInt32();
			m_iPositionId = reader.ReadInt32();
			m_iPositionModDate = reader.ReadInt32();
			m_sModel = reader.ReadString();
			m_sProjectName = reader.ReadString();
			m_sPositionNr = reader.ReadString();
			m_sPositionShortDescr = reader.ReadString();
			// The cast does not check that the integer names a defined ETask member;
			// WrapperConverter.ConvertTask later maps any such value to None.
			m_eTask = (ETask)reader.ReadInt32();
			int iDataLength = reader.ReadInt32();
			// ReadBytes returns a shorter array without throwing when the stream ends early. A
			// length of 10 with only 4 bytes left gives a 4-byte array, and Read still returns
			// true. A negative length throws, which makes Read return false.
			m_data = reader.ReadBytes(iDataLength);
			return true;
		}
		catch (Exception)
		{
		}
		return false;
	}

	/// <summary>
	/// Only one record is read; any bytes after it in the array are ignored.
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
					return Read(reader);
				}
			}
			catch (Exception)
			{
			}
		}
		return false;
	}
}
