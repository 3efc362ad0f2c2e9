/*
 * Converts values that come from the wrapper side into their managed counterparts: task kinds,
 * four kinds of dialog result, and null-terminated character buffers. Each enum converter is a
 * switch that maps members of the same name one to one and falls back to None for any value it
 * does not list, so an unexpected value never throws. ConvertResult is overloaded on the wrapper
 * enum type, so the argument's type decides which mapping runs.
 */
using System;

internal class WrapperConverter
{
	/// <summary>
	/// The String(char*) constructor copies UTF-16 characters up to the first null character, so
	/// the buffer must be null-terminated; a null pointer gives an empty string.
	/// </summary>
	public static unsafe String StringCToManaged(char* sString)
	{
		return new String(sString);
	}

	/// <summary>
	/// ETask.None has no case of its own and reaches the default, as does any integer cast to ETask
	/// that matches no listed member.
	/// </summary>
	public static EManagedTask ConvertTask(ETask eTask)
	{
		switch (eTask)
		{
			case ETask.New:
				return EManagedTask.New;
			case ETask.Edit:
				return EManagedTask.Edit;
			case ETask.Copy:
				return EManagedTask.Copy;
			case ETask.Delete:
				return EManagedTask.Delete;
			default:
				return EManagedTask.None;
		}
	}

	public static ManagedDialogResultPositionModification ConvertResult(WrapperDialogResultPositionModification eWrapperResult)
	{
		switch (eWrapperResult)
		{
			case WrapperDialogResultPositionModification.None:
				return ManagedDialogResultPositionModification.None;
			case WrapperDialogResultPositionModification.Ok:
				return ManagedDialogResultPositionModification.Ok;
			case WrapperDialogResultPositionModification.Cancel:
				return ManagedDialogResultPositionModification.Cancel;
			case WrapperDialogResultPositionModification.Error:
				return ManagedDialogResultPositionModification.Error;
			default:
				return ManagedDialogResultPositionModification.None;
		}
	}

	public static ManagedDialogResultDashboard ConvertResult(WrapperDialogResultDashboard eWrapperResult)
	{
		switch (eWrapperResult)
		{
			case WrapperDialogResultDashboard.None:
				return ManagedDialogResultDashboard.None;
			case WrapperDialogResultDashboard.Ok:
				return ManagedDialogResultDashboard.Ok;
			case WrapperDialogResultDashboard.Cancel:
				return ManagedDialogResultDashboard.Cancel;
			case WrapperDialogResultDashboard.Error:
				return ManagedDialogResultDashboard.Error;
			default:
				return ManagedDialogResultDashboard.None;
		}
	}

	/// <summary>
	/// Only None, Ok and Cancel are matched here, so any other value of this enum yields None
	/// rather than an error result.
	/// </summary>
	public static ManagedDialogResultProjectCreate ConvertResult(WrapperDialogResultProjectCreate eWrapperResult)
	{
		switch (eWrapperResult)
		{
			case WrapperDialogResultProjectCreate.None:
				return ManagedDialogResultProjectCreate.None;
			case WrapperDialogResultProjectCreate.Ok:
				return ManagedDialogResultProjectCreate.Ok;
			case WrapperDialogResultProjectCreate.Cancel:
				return ManagedDialogResultProjectCreate.Cancel;
			default:
				return ManagedDialogResultProjectCreate.None;
		}
	}

	/// <summary>
	/// This is the only result mapping with a New outcome besides Ok, Cancel and Error.
	/// </summary>
	public static ManagedDialogResultPositionSelection ConvertResult(WrapperDialogResultPositionSelection eWrapperResult)
	{
		switch (eWrapperResult)
		{
			case WrapperDialogResultPositionSelection.None:
				return ManagedDialogResultPositionSelection.None;
			case WrapperDialogResultPositionSelection.Ok:
				return ManagedDialogResultPositionSelection.Ok;
			case WrapperDialogResultPositionSelection.Cancel:
				return ManagedDialogResultPositionSelection.Cancel;
			case WrapperDialogResultPositionSelection.New:
				return ManagedDialogResultPositionSelection.New;
			case WrapperDialogResultPositionSelection.Error:
				return ManagedDialogResultPositionSelection.Error;
			default:
				return ManagedDialogResultPositionSelection.None;
		}
	}
}
