// Gun positions in the weapons list: 0..19 are the weapon screen's guns, 8 the grenade slot.
public enum GUNS {
	AK47, M4A1, M249, AWM, DEAGLE, GLOCK, MP5, BARRETT, GRENADE, USP, P228, UZI, P90, SCAR, AUG, FAMAS, M60, M1014, SPAS12, G36
}
