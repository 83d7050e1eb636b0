/// <summary>
/// Gun kinds a gangster carries; ModeManager.AddGangster alternates them.
/// </summary>
public enum GType {
	GTAK47, GTM4
}
