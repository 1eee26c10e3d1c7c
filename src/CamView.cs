/// <summary>
/// Three camera views; cabinView is 0, so it is the default of an unset field.
/// </summary>
public enum CamView {
	cabinView,
	FreeOrbit,
	DriveView
}
