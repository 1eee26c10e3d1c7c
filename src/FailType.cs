/// <summary>
/// Three failure kinds; Crashed is 0, so it is the default of an unset field.
/// </summary>
public enum FailType {
	Crashed,
	TimeOut,
	WrongStation
}
