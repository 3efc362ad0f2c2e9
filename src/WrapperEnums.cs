/// <summary>
/// The planning library's task and dialog-result codes; None is 0, the default every mapping in
/// WrapperConverter falls back to.
/// </summary>
internal enum ETask
{
	None,
	New,
	Edit,
	Copy,
	Delete
}

internal enum WrapperDialogResultPositionModification
{
	None,
	Ok,
	Cancel,
	Error
}

internal enum WrapperDialogResultDashboard
{
	None,
	Ok,
	Cancel,
	Error
}

internal enum WrapperDialogResultProjectCreate
{
	None,
	Ok,
	Cancel
}

internal enum WrapperDialogResultPositionSelection
{
	None,
	Ok,
	Cancel,
	New,
	Error
}
