/// <summary>
/// The host's task and dialog-result codes that WrapperConverter maps the library's codes to;
/// None is 0.
/// </summary>
internal enum EManagedTask
{
	None,
	New,
	Edit,
	Copy,
	Delete
}

internal enum ManagedDialogResultPositionModification
{
	None,
	Ok,
	Cancel,
	Error
}

internal enum ManagedDialogResultDashboard
{
	None,
	Ok,
	Cancel,
	Error
}

internal enum ManagedDialogResultProjectCreate
{
	None,
	Ok,
	Cancel
}

internal enum ManagedDialogResultPositionSelection
{
	None,
	Ok,
	Cancel,
	New,
	Error
}
