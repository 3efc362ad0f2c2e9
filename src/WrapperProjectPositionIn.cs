/*
 * Holds one input position as an immutable record: the constructor sets every field once and the
 * getters only read. Write serializes all seventeen fields in declaration order through a
 * BinaryWriter, which is the layout WrapperProjectDataIn.ToBinary places after its record count.
 * ToString builds the labeled multi-line text that WrapperProjectDataIn.ToString and ToFile join
 * together.
 */
using System;
using System.IO;

internal class WrapperProjectPositionIn
{
	private String						m_sAppName;
	private String						m_sModelData;
	private String						m_sUuid;
	private String						m_sGuid;
	private int							m_iLanguage;
	private uint						m_uiSalesArea;
	private bool						m_bValidProjectPosition;
	private bool						m_bWindow;
	private int							m_iProjectId;
	/// <summary>
	/// These two ids have no getters; outside this class they appear only in the Write output.
	/// </summary>
	private int							m_iBelegId;
	private int							m_iTitleId;
	private int							m_iPositionId;
	private int							m_iModDate;
	private String						m_sProjectPositionModel;
	private String						m_sProjectName;
	private String						m_sPositionNr;
	private String						m_sPositionShortDescription;

	/// <summary>
	/// References are stored as given with no null checks, so a null string is accepted here but
	/// later makes Write fail.
	/// </summary>
	public WrapperProjectPositionIn(String		sAppName,
		                     String		sModelData,
							 String		sUuid,
							 String		sGuid,
							 int			iLanguage,
							 uint			uiSalesArea,
							 bool			bValidProjectPosition,
							 bool			bWindow,
							 int			iProjectId,
							 int			iBelegId,
							 int			iTitleId,
							 int			iPositionId,
							 int			iModDate,
							 String			sProjectPositionModel,
							 String			sProjectName,
							 String			sPositionNr,
							 String			sPositionShortDescription)
	{
		m_sAppName = sAppName;
		m_sModelData = sModelData;
		m_sUuid = sUuid;
		m_sGuid = sGuid;
		m_iLanguage = iLanguage;
		m_uiSalesArea = uiSalesArea;
		m_bValidProjectPosition = bValidProjectPosition;
		m_bWindow = bWindow;
		m_iProjectId = iProjectId;
		m_iBelegId = iBelegId;
		m_iTitleId = iTitleId;
		m_iPositionId = iPositionId;
		m_iModDate = iModDate;
		m_sProjectPositionModel = sProjectPositionModel;
		m_sProjectName = sProjectName;
		m_sPositionNr = sPositionNr;
		m_sPositionShortDescription = sPositionShortDescription;
	}

	public String	getAppName() { return m_sAppName; }
	public String	getModelData() { return m_sModelData; }
	public String	getUuid() { return m_sUuid; }
	public String	getGuid() { return m_sGuid; }
	public int		getLanguage() { return m_iLanguage; }
	public uint		getSalesArea() { return m_uiSalesArea; }
	public bool		getValidProjectPosition() { return m_bValidProjectPosition; }
	public bool		getWindow() { return m_bWindow; }
	public int		getProjectId() { return m_iProjectId; }
	public int		getPositionId() { return m_iPositionId; }
	public int		getModDate() { return m_iModDate; }
	public String	getProjectPositionModel() { return m_sProjectPositionModel; }
	public String	getProjectName() { return m_sProjectName; }
	public String	getPositionNr() { return m_sPositionNr; }
	public String	getPositionShortDescription() { return m_sPositionShortDescription; }

	/// <summary>
	/// A null writer returns false without writing anything. Because fields are written one by one,
	/// an exception partway through, such as BinaryWriter throwing ArgumentNullException on a null
	/// string, leaves the earlier fields already in the stream before false is returned;
	/// WrapperProjectDataIn.ToBinary then discards the whole block.
	/// </summary>
	public bool	Write(BinaryWriter writer)
	{
		if (writer != null)
		{
			try
			{
				// Strings are written with a length prefix, while the int and uint values take
				// four bytes each and the bools one byte each; reordering these lines changes the
				// byte layout any reader relies on.
				writer.Write(m_sAppName);
				writer.Write(m_sModelData);
				writer.Write(m_sUuid);
				writer.Write(m_sGuid);
				writer.Write(m_iLanguage);
				writer.Write(m_uiSalesArea);
				writer.Write(m_bValidProjectPosition);
				writer.Write(m_bWindow);
				writer.Write(m_iProjectId);
				writer.Write(m_iBelegId);
				writer.Write(m_iTitleId);
				writer.Write(m_iPositionId);
				writer.Write(m_iModDate);
				writer.Write(m_sProjectPositionModel);
				writer.Write(m_sProjectName);
				writer.Write(m_sPositionNr);
				writer.Write(m_sPositionShortDescription);
				return true;
			}
			catch (Exception)
			{
			}
		}
		return false;
	}

    /// <summary>
    /// The labels do not all match the field names (m_iPositionId is shown as
    /// m_iProjectPositionId), and the two ids without getters are left out; a null string prints as
    /// an empty value.
    /// </summary>
    public override String ToString()
	{
		String sText = String.Empty;
		sText += "m_sAppName:                   " + m_sAppName + Environment.NewLine;
		sText += "m_sModelData:                 " + m_sModelData + Environment.NewLine;
		sText += "m_sUuid:                      " + m_sUuid + Environment.NewLine;
		sText += "m_sGuid:                      " + m_sGuid + Environment.NewLine;
		sText += "m_iLanguage:                  " + m_iLanguage.ToString() + Environment.NewLine;
		sText += "m_uiSalesArea:                " + m_uiSalesArea.ToString() + Environment.NewLine;
		sText += "m_bValidProjectPosition:      " + m_bValidProjectPosition.ToString() + Environment.NewLine;
		sText += "m_bWindow:                    " + m_bWindow.ToString() + Environment.NewLine;
		sText += "m_iProjectId:                 " + m_iProjectId.ToString() + Environment.NewLine;
		sText += "m_iProjectPositionId:         " + m_iPositionId.ToString() + Environment.NewLine;
		sText += "m_iModDate:                   " + m_iModDate.ToString() + Environment.NewLine;
		sText += "m_sProjectPositionModel:      " + m_sProjectPositionModel + Environment.NewLine;
		sText += "m_sProjectName:               " + m_sProjectName + Environment.NewLine;
		sText += "m_sProjectPositionNr:         " + m_sPositionNr + Environment.NewLine;
		sText += "m_sProjectPositionShortDescr: " + m_sPositionShortDescription + Environment.NewLine;
		return sText;
	}
}
