/// <summary>
/// Names for the areas of the house, from garden to bedroom.
/// </summary>
public enum RoomName {
	Garden,
	Entrance,
	Living,
	Kitchen,
	LandingDn,
	LandingUp,
	Toilet,
	Bedroom
}
