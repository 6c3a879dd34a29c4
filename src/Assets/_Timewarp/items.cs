/// <summary>
/// Objects that can sit in the inventory or that item scripts check for.
/// </summary>
public enum items {
	Ducky,
	Rattle,
	Flower,
	Remote,
	Bone,
	Key,
	Mobile,
	Knife,
	Makeup,
	Vase,
	Boots,
	Slippers	
}
